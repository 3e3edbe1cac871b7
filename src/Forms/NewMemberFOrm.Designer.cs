namespace AvtoTechCentre.Forms
{
    partial class NewMemberFOrm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.NewName = new System.Windows.Forms.TextBox();
            this.NewSurname = new System.Windows.Forms.TextBox();
            this.NewPatronym = new System.Windows.Forms.TextBox();
            this.NewTelephone = new System.Windows.Forms.TextBox();
            this.SaveNewMemberButton = new System.Windows.Forms.Button();
            this.CancelNewMember = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.RoleEditRadio = new System.Windows.Forms.RadioButton();
            this.RoleAdminRadio = new System.Windows.Forms.RadioButton();
            this.RoleViewRadio = new System.Windows.Forms.RadioButton();
            this.RolePayRadio = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.MasterRadio = new System.Windows.Forms.RadioButton();
            this.NewLogin = new System.Windows.Forms.TextBox();
            this.NewPassword = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.NewLoginPasword = new System.Windows.Forms.GroupBox();
            this.SaveLoginPasswordButton = new System.Windows.Forms.Button();
            this.NewMember = new System.Windows.Forms.GroupBox();
            this.CurrentUserLabel1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CurrentRole = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.NewLoginPasword.SuspendLayout();
            this.NewMember.SuspendLayout();
            this.SuspendLayout();
            // 
            // NewName
            // 
            this.NewName.Location = new System.Drawing.Point(75, 67);
            this.NewName.Name = "NewName";
            this.NewName.Size = new System.Drawing.Size(121, 20);
            this.NewName.TabIndex = 2;
            // 
            // NewSurname
            // 
            this.NewSurname.Location = new System.Drawing.Point(75, 41);
            this.NewSurname.Name = "NewSurname";
            this.NewSurname.Size = new System.Drawing.Size(121, 20);
            this.NewSurname.TabIndex = 1;
            // 
            // NewPatronym
            // 
            this.NewPatronym.Location = new System.Drawing.Point(75, 93);
            this.NewPatronym.Name = "NewPatronym";
            this.NewPatronym.Size = new System.Drawing.Size(121, 20);
            this.NewPatronym.TabIndex = 3;
            // 
            // NewTelephone
            // 
            this.NewTelephone.Location = new System.Drawing.Point(75, 119);
            this.NewTelephone.Name = "NewTelephone";
            this.NewTelephone.Size = new System.Drawing.Size(121, 20);
            this.NewTelephone.TabIndex = 4;
            this.NewTelephone.MaxLength = 10;
            this.NewTelephone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PhoneChecker);
            // 
            // SaveNewMemberButton
            // 
            this.SaveNewMemberButton.Location = new System.Drawing.Point(72, 284);
            this.SaveNewMemberButton.Name = "SaveNewMemberButton";
            this.SaveNewMemberButton.Size = new System.Drawing.Size(75, 23);
            this.SaveNewMemberButton.TabIndex = 6;
            this.SaveNewMemberButton.Text = "Сохранить";
            this.SaveNewMemberButton.UseVisualStyleBackColor = true;
            this.SaveNewMemberButton.Click += new System.EventHandler(this.SaveNewMemberButton_Click);
            // 
            // CancelNewMember
            // 
            this.CancelNewMember.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelNewMember.Location = new System.Drawing.Point(153, 284);
            this.CancelNewMember.Name = "CancelNewMember";
            this.CancelNewMember.Size = new System.Drawing.Size(75, 23);
            this.CancelNewMember.TabIndex = 7;
            this.CancelNewMember.Text = "Отмена";
            this.CancelNewMember.UseVisualStyleBackColor = true;
            this.CancelNewMember.Click += new System.EventHandler(this.CancelNewMember_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Фамилия";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Имя";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Отчество";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Телефон";
            // 
            // RoleEditRadio
            // 
            this.RoleEditRadio.AutoSize = true;
            this.RoleEditRadio.Location = new System.Drawing.Point(6, 42);
            this.RoleEditRadio.Name = "RoleEditRadio";
            this.RoleEditRadio.Size = new System.Drawing.Size(73, 17);
            this.RoleEditRadio.TabIndex = 13;
            this.RoleEditRadio.TabStop = true;
            this.RoleEditRadio.Text = "Бригадир";
            this.RoleEditRadio.UseVisualStyleBackColor = true;
            this.RoleEditRadio.CheckedChanged += new System.EventHandler(this.RoleEditRadio_CheckedChanged);
            // 
            // RoleAdminRadio
            // 
            this.RoleAdminRadio.AutoSize = true;
            this.RoleAdminRadio.Location = new System.Drawing.Point(6, 19);
            this.RoleAdminRadio.Name = "RoleAdminRadio";
            this.RoleAdminRadio.Size = new System.Drawing.Size(58, 17);
            this.RoleAdminRadio.TabIndex = 14;
            this.RoleAdminRadio.TabStop = true;
            this.RoleAdminRadio.Text = "Админ";
            this.RoleAdminRadio.UseVisualStyleBackColor = true;
            this.RoleAdminRadio.CheckedChanged += new System.EventHandler(this.RoleAdminRadio_CheckedChanged);
            // 
            // RoleViewRadio
            // 
            this.RoleViewRadio.AutoSize = true;
            this.RoleViewRadio.Location = new System.Drawing.Point(6, 110);
            this.RoleViewRadio.Name = "RoleViewRadio";
            this.RoleViewRadio.Size = new System.Drawing.Size(54, 17);
            this.RoleViewRadio.TabIndex = 15;
            this.RoleViewRadio.TabStop = true;
            this.RoleViewRadio.Text = "Гость";
            this.RoleViewRadio.UseVisualStyleBackColor = true;
            this.RoleViewRadio.CheckedChanged += new System.EventHandler(this.RoleViewRadio_CheckedChanged);
            // 
            // RolePayRadio
            // 
            this.RolePayRadio.AutoSize = true;
            this.RolePayRadio.Location = new System.Drawing.Point(6, 87);
            this.RolePayRadio.Name = "RolePayRadio";
            this.RolePayRadio.Size = new System.Drawing.Size(62, 17);
            this.RolePayRadio.TabIndex = 16;
            this.RolePayRadio.TabStop = true;
            this.RolePayRadio.Text = "Кассир";
            this.RolePayRadio.UseVisualStyleBackColor = true;
            this.RolePayRadio.CheckedChanged += new System.EventHandler(this.RolePayRadio_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.MasterRadio);
            this.groupBox1.Controls.Add(this.RoleAdminRadio);
            this.groupBox1.Controls.Add(this.RolePayRadio);
            this.groupBox1.Controls.Add(this.RoleViewRadio);
            this.groupBox1.Controls.Add(this.RoleEditRadio);
            this.groupBox1.Location = new System.Drawing.Point(74, 145);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(154, 133);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Роль";
            // 
            // MasterRadio
            // 
            this.MasterRadio.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.MasterRadio.AutoSize = true;
            this.MasterRadio.Location = new System.Drawing.Point(6, 64);
            this.MasterRadio.Name = "MasterRadio";
            this.MasterRadio.Size = new System.Drawing.Size(63, 17);
            this.MasterRadio.TabIndex = 17;
            this.MasterRadio.TabStop = true;
            this.MasterRadio.Text = "Мастер";
            this.MasterRadio.UseVisualStyleBackColor = true;
            this.MasterRadio.CheckedChanged += new System.EventHandler(this.MasterRadio_CheckedChanged);
            // 
            // NewLogin
            // 
            this.NewLogin.Location = new System.Drawing.Point(56, 44);
            this.NewLogin.Name = "NewLogin";
            this.NewLogin.Size = new System.Drawing.Size(121, 20);
            this.NewLogin.TabIndex = 18;
            // 
            // NewPassword
            // 
            this.NewPassword.Location = new System.Drawing.Point(56, 70);
            this.NewPassword.Name = "NewPassword";
            this.NewPassword.PasswordChar = '*';
            this.NewPassword.Size = new System.Drawing.Size(121, 20);
            this.NewPassword.TabIndex = 19;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Пароль";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "Логин";
            // 
            // NewLoginPasword
            // 
            this.NewLoginPasword.Controls.Add(this.SaveLoginPasswordButton);
            this.NewLoginPasword.Controls.Add(this.NewLogin);
            this.NewLoginPasword.Controls.Add(this.label7);
            this.NewLoginPasword.Controls.Add(this.NewPassword);
            this.NewLoginPasword.Controls.Add(this.label6);
            this.NewLoginPasword.Location = new System.Drawing.Point(274, 40);
            this.NewLoginPasword.Name = "NewLoginPasword";
            this.NewLoginPasword.Size = new System.Drawing.Size(200, 152);
            this.NewLoginPasword.TabIndex = 23;
            this.NewLoginPasword.TabStop = false;
            this.NewLoginPasword.Text = "Задайте логин и пароль";
            // 
            // SaveLoginPasswordButton
            // 
            this.SaveLoginPasswordButton.Location = new System.Drawing.Point(6, 116);
            this.SaveLoginPasswordButton.Name = "SaveLoginPasswordButton";
            this.SaveLoginPasswordButton.Size = new System.Drawing.Size(75, 23);
            this.SaveLoginPasswordButton.TabIndex = 24;
            this.SaveLoginPasswordButton.Text = "Сохранить";
            this.SaveLoginPasswordButton.UseVisualStyleBackColor = true;
            this.SaveLoginPasswordButton.Click += new System.EventHandler(this.SaveLoginPasswordButton_Click);
            // 
            // NewMember
            // 
            this.NewMember.Controls.Add(this.NewName);
            this.NewMember.Controls.Add(this.groupBox1);
            this.NewMember.Controls.Add(this.NewSurname);
            this.NewMember.Controls.Add(this.label5);
            this.NewMember.Controls.Add(this.NewPatronym);
            this.NewMember.Controls.Add(this.label4);
            this.NewMember.Controls.Add(this.NewTelephone);
            this.NewMember.Controls.Add(this.label3);
            this.NewMember.Controls.Add(this.SaveNewMemberButton);
            this.NewMember.Controls.Add(this.label2);
            this.NewMember.Controls.Add(this.CancelNewMember);
            this.NewMember.Location = new System.Drawing.Point(12, 30);
            this.NewMember.Name = "NewMember";
            this.NewMember.Size = new System.Drawing.Size(238, 313);
            this.NewMember.TabIndex = 24;
            this.NewMember.TabStop = false;
            this.NewMember.Text = "Сотрудник";
            // 
            // CurrentUserLabel1
            // 
            this.CurrentUserLabel1.AutoSize = true;
            this.CurrentUserLabel1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.CurrentUserLabel1.Location = new System.Drawing.Point(294, 9);
            this.CurrentUserLabel1.Name = "CurrentUserLabel1";
            this.CurrentUserLabel1.Size = new System.Drawing.Size(35, 13);
            this.CurrentUserLabel1.TabIndex = 25;
            this.CurrentUserLabel1.Text = "label1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Location = new System.Drawing.Point(162, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Текущий пользователь";
            // 
            // CurrentRole
            // 
            this.CurrentRole.AutoSize = true;
            this.CurrentRole.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.CurrentRole.Location = new System.Drawing.Point(445, 9);
            this.CurrentRole.Name = "CurrentRole";
            this.CurrentRole.Size = new System.Drawing.Size(35, 13);
            this.CurrentRole.TabIndex = 28;
            this.CurrentRole.Text = "Роль:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label8.Location = new System.Drawing.Point(404, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 27;
            this.label8.Text = "Роль:";
            // 
            // NewMemberFOrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 355);
            this.Controls.Add(this.CurrentRole);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CurrentUserLabel1);
            this.Controls.Add(this.NewMember);
            this.Controls.Add(this.NewLoginPasword);
            this.Name = "NewMemberFOrm";
            this.Text = "NewMemberFOrm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.NewLoginPasword.ResumeLayout(false);
            this.NewLoginPasword.PerformLayout();
            this.NewMember.ResumeLayout(false);
            this.NewMember.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox NewName;
        private System.Windows.Forms.TextBox NewSurname;
        private System.Windows.Forms.TextBox NewPatronym;
        private System.Windows.Forms.TextBox NewTelephone;
        private System.Windows.Forms.Button SaveNewMemberButton;
        private System.Windows.Forms.Button CancelNewMember;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton RoleEditRadio;
        private System.Windows.Forms.RadioButton RoleAdminRadio;
        private System.Windows.Forms.RadioButton RoleViewRadio;
        private System.Windows.Forms.RadioButton RolePayRadio;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox NewLogin;
        private System.Windows.Forms.TextBox NewPassword;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox NewLoginPasword;
        private System.Windows.Forms.Button SaveLoginPasswordButton;
        private System.Windows.Forms.GroupBox NewMember;
        private System.Windows.Forms.Label CurrentUserLabel1;
        private System.Windows.Forms.RadioButton MasterRadio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label CurrentRole;
        private System.Windows.Forms.Label label8;
    }
}
