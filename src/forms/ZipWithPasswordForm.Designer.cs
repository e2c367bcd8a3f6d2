namespace Valritec.OfficeAddins.Outlook.forms
{
    partial class ZipWithPasswordForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Button generatePasswordButton;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZipWithPasswordForm));
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.passwordText = new System.Windows.Forms.TextBox();
            this.copyPasswordButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.length = new System.Windows.Forms.NumericUpDown();
            this.symbols = new System.Windows.Forms.CheckBox();
            this.numbers = new System.Windows.Forms.CheckBox();
            this.lowerCase = new System.Windows.Forms.CheckBox();
            this.upperCase = new System.Windows.Forms.CheckBox();
            this.alphabets = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.zipFileName = new System.Windows.Forms.TextBox();
            generatePasswordButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.length)).BeginInit();
            this.SuspendLayout();
            // 
            // generatePasswordButton
            // 
            resources.ApplyResources(generatePasswordButton, "generatePasswordButton");
            generatePasswordButton.Name = "generatePasswordButton";
            generatePasswordButton.UseVisualStyleBackColor = true;
            generatePasswordButton.Click += new System.EventHandler(this.generatePasswordButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // passwordText
            // 
            resources.ApplyResources(this.passwordText, "passwordText");
            this.passwordText.Name = "passwordText";
            // 
            // copyPasswordButton
            // 
            resources.ApplyResources(this.copyPasswordButton, "copyPasswordButton");
            this.copyPasswordButton.Name = "copyPasswordButton";
            this.copyPasswordButton.UseVisualStyleBackColor = true;
            this.copyPasswordButton.Click += new System.EventHandler(this.copyPasswordButton_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.length);
            this.groupBox1.Controls.Add(this.symbols);
            this.groupBox1.Controls.Add(this.numbers);
            this.groupBox1.Controls.Add(this.lowerCase);
            this.groupBox1.Controls.Add(this.upperCase);
            this.groupBox1.Controls.Add(this.alphabets);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // length
            // 
            resources.ApplyResources(this.length, "length");
            this.length.Name = "length";
            // 
            // symbols
            // 
            resources.ApplyResources(this.symbols, "symbols");
            this.symbols.Name = "symbols";
            this.symbols.UseVisualStyleBackColor = true;
            // 
            // numbers
            // 
            resources.ApplyResources(this.numbers, "numbers");
            this.numbers.Name = "numbers";
            this.numbers.UseVisualStyleBackColor = true;
            // 
            // lowerCase
            // 
            resources.ApplyResources(this.lowerCase, "lowerCase");
            this.lowerCase.Name = "lowerCase";
            this.lowerCase.UseVisualStyleBackColor = true;
            this.lowerCase.CheckedChanged += new System.EventHandler(this.upperCase_CheckedChanged);
            // 
            // upperCase
            // 
            resources.ApplyResources(this.upperCase, "upperCase");
            this.upperCase.Name = "upperCase";
            this.upperCase.UseVisualStyleBackColor = true;
            this.upperCase.CheckedChanged += new System.EventHandler(this.upperCase_CheckedChanged);
            // 
            // alphabets
            // 
            resources.ApplyResources(this.alphabets, "alphabets");
            this.alphabets.Name = "alphabets";
            this.alphabets.UseVisualStyleBackColor = true;
            this.alphabets.CheckedChanged += new System.EventHandler(this.alphabets_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // zipFileName
            // 
            resources.ApplyResources(this.zipFileName, "zipFileName");
            this.zipFileName.Name = "zipFileName";
            this.zipFileName.Leave += new System.EventHandler(this.zipFileName_Leave);
            // 
            // ZipWithPasswordForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(generatePasswordButton);
            this.Controls.Add(this.copyPasswordButton);
            this.Controls.Add(this.zipFileName);
            this.Controls.Add(this.passwordText);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.label2);
            this.Name = "ZipWithPasswordForm";
            this.Shown += new System.EventHandler(this.ZipWithPasswordForm_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.length)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TextBox passwordText;
        private System.Windows.Forms.Button copyPasswordButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox symbols;
        private System.Windows.Forms.CheckBox numbers;
        private System.Windows.Forms.CheckBox lowerCase;
        private System.Windows.Forms.CheckBox upperCase;
        private System.Windows.Forms.CheckBox alphabets;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown length;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox zipFileName;
    }
}
