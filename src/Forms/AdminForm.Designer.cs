namespace AvtoTechCentre.Forms
{
    partial class AdminForm
    {
        /// <summary>
        /// Требуется переменная конструктора.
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
			this.MembersList = new System.Windows.Forms.DataGridView();
			this.SurnameMember = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.NameMember = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PatronymMember = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PhoneMember = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BadMember = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.RoleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label1 = new System.Windows.Forms.Label();
			this.AddMemberButton = new System.Windows.Forms.Button();
			this.DeleteButton = new System.Windows.Forms.Button();
			this.WorksList = new System.Windows.Forms.DataGridView();
			this.NameWork = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.NewWorkName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.AddNewWork = new System.Windows.Forms.Button();
			this.CurrentUserLabel = new System.Windows.Forms.Label();
			this.DeleteWorkButton = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.UpdateMembersButton = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.CurrentRole = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.MembersList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.WorksList)).BeginInit();
			this.SuspendLayout();
			// 
			// MembersList
			// 
			this.MembersList.AllowUserToAddRows = false;
			this.MembersList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.MembersList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SurnameMember,
            this.NameMember,
            this.PatronymMember,
            this.PhoneMember,
            this.BadMember,
            this.RoleName});
			this.MembersList.Location = new System.Drawing.Point(19, 74);
			this.MembersList.Name = "MembersList";
			this.MembersList.Size = new System.Drawing.Size(618, 255);
			this.MembersList.TabIndex = 0;
			this.MembersList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.MembersList_CellValueChanged);
			this.MembersList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.MembersList_CellEndEdit);
			// 
			// SurnameMember
			// 
			this.SurnameMember.DataPropertyName = "SurnameMember";
			this.SurnameMember.HeaderText = "Фамилия";
			this.SurnameMember.Name = "SurnameMember";
			// 
			// NameMember
			// 
			this.NameMember.DataPropertyName = "NameMember";
			this.NameMember.HeaderText = "Имя";
			this.NameMember.Name = "NameMember";
			// 
			// PatronymMember
			// 
			this.PatronymMember.DataPropertyName = "PatronymMember";
			this.PatronymMember.HeaderText = "Отчество";
			this.PatronymMember.Name = "PatronymMember";
			// 
			// PhoneMember
			// 
			this.PhoneMember.DataPropertyName = "PhoneMember";
			this.PhoneMember.HeaderText = "Телефон";
			this.PhoneMember.Name = "PhoneMember";
			// 
			// BadMember
			// 
			this.BadMember.DataPropertyName = "BadMember";
			this.BadMember.HeaderText = "Сотрудник уволен";
			this.BadMember.Name = "BadMember";
			this.BadMember.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.BadMember.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// RoleName
			// 
			this.RoleName.DataPropertyName = "NameRole";
			this.RoleName.HeaderText = "Роль";
			this.RoleName.Name = "RoleName";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(333, 50);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Сотрудники";
			// 
			// AddMemberButton
			// 
			this.AddMemberButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.AddMemberButton.Location = new System.Drawing.Point(34, 345);
			this.AddMemberButton.Name = "AddMemberButton";
			this.AddMemberButton.Size = new System.Drawing.Size(75, 23);
			this.AddMemberButton.TabIndex = 2;
			this.AddMemberButton.Text = "Добавить";
			this.AddMemberButton.UseVisualStyleBackColor = true;
			this.AddMemberButton.Click += new System.EventHandler(this.AddMemberButton_Click);
			// 
			// DeleteButton
			// 
			this.DeleteButton.Location = new System.Drawing.Point(115, 345);
			this.DeleteButton.Name = "DeleteButton";
			this.DeleteButton.Size = new System.Drawing.Size(75, 23);
			this.DeleteButton.TabIndex = 4;
			this.DeleteButton.Text = "Удалить";
			this.DeleteButton.UseVisualStyleBackColor = true;
			this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
			// 
			// WorksList
			// 
			this.WorksList.AllowUserToAddRows = false;
			this.WorksList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.WorksList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameWork});
			this.WorksList.Location = new System.Drawing.Point(678, 75);
			this.WorksList.Name = "WorksList";
			this.WorksList.Size = new System.Drawing.Size(163, 173);
			this.WorksList.TabIndex = 5;
			this.WorksList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.WorksList_CellEndEdit);
			// 
			// NameWork
			// 
			this.NameWork.DataPropertyName = "NameWork";
			this.NameWork.HeaderText = "Вид работы";
			this.NameWork.Name = "NameWork";
			// 
			// NewWorkName
			// 
			this.NewWorkName.Location = new System.Drawing.Point(741, 275);
			this.NewWorkName.Name = "NewWorkName";
			this.NewWorkName.Size = new System.Drawing.Size(100, 20);
			this.NewWorkName.TabIndex = 6;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(675, 50);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "Вид работ";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(643, 278);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(92, 13);
			this.label3.TabIndex = 8;
			this.label3.Text = "Добавить новый";
			// 
			// AddNewWork
			// 
			this.AddNewWork.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.AddNewWork.Location = new System.Drawing.Point(847, 275);
			this.AddNewWork.Name = "AddNewWork";
			this.AddNewWork.Size = new System.Drawing.Size(71, 23);
			this.AddNewWork.TabIndex = 9;
			this.AddNewWork.Text = "Добавить";
			this.AddNewWork.UseMnemonic = false;
			this.AddNewWork.UseVisualStyleBackColor = true;
			this.AddNewWork.Click += new System.EventHandler(this.AddNewWork_Click);
			// 
			// CurrentUserLabel
			// 
			this.CurrentUserLabel.AutoSize = true;
			this.CurrentUserLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.CurrentUserLabel.Location = new System.Drawing.Point(652, 20);
			this.CurrentUserLabel.Name = "CurrentUserLabel";
			this.CurrentUserLabel.Size = new System.Drawing.Size(0, 13);
			this.CurrentUserLabel.TabIndex = 10;
			// 
			// DeleteWorkButton
			// 
			this.DeleteWorkButton.Location = new System.Drawing.Point(847, 246);
			this.DeleteWorkButton.Name = "DeleteWorkButton";
			this.DeleteWorkButton.Size = new System.Drawing.Size(71, 23);
			this.DeleteWorkButton.TabIndex = 11;
			this.DeleteWorkButton.Text = "Удалить";
			this.DeleteWorkButton.UseVisualStyleBackColor = true;
			this.DeleteWorkButton.Click += new System.EventHandler(this.DeleteWorkButton_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.label4.Location = new System.Drawing.Point(520, 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(126, 13);
			this.label4.TabIndex = 12;
			this.label4.Text = "Текущий пользователь";
			// 
			// UpdateMembersButton
			// 
			this.UpdateMembersButton.Location = new System.Drawing.Point(506, 45);
			this.UpdateMembersButton.Name = "UpdateMembersButton";
			this.UpdateMembersButton.Size = new System.Drawing.Size(111, 23);
			this.UpdateMembersButton.TabIndex = 13;
			this.UpdateMembersButton.Text = "Обновить список";
			this.UpdateMembersButton.UseVisualStyleBackColor = true;
			this.UpdateMembersButton.Click += new System.EventHandler(this.UpdateMembersButton_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.label5.Location = new System.Drawing.Point(765, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 13);
			this.label5.TabIndex = 14;
			this.label5.Text = "Роль:";
			// 
			// CurrentRole
			// 
			this.CurrentRole.AutoSize = true;
			this.CurrentRole.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.CurrentRole.Location = new System.Drawing.Point(806, 20);
			this.CurrentRole.Name = "CurrentRole";
			this.CurrentRole.Size = new System.Drawing.Size(35, 13);
			this.CurrentRole.TabIndex = 15;
			this.CurrentRole.Text = "Роль:";
			// 
			// AdminForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(930, 505);
			this.Controls.Add(this.CurrentRole);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.UpdateMembersButton);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.DeleteWorkButton);
			this.Controls.Add(this.CurrentUserLabel);
			this.Controls.Add(this.AddNewWork);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.NewWorkName);
			this.Controls.Add(this.WorksList);
			this.Controls.Add(this.DeleteButton);
			this.Controls.Add(this.AddMemberButton);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.MembersList);
			this.Name = "AdminForm";
			this.Text = "AdminForm";
			((System.ComponentModel.ISupportInitialize)(this.MembersList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WorksList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView MembersList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button AddMemberButton;
        private System.Windows.Forms.Button DeleteButton;
        private System.Windows.Forms.DataGridView WorksList;
        private System.Windows.Forms.TextBox NewWorkName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button AddNewWork;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameWork;
        private System.Windows.Forms.Label CurrentUserLabel;
        private System.Windows.Forms.Button DeleteWorkButton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn SurnameMember;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameMember;
        private System.Windows.Forms.DataGridViewTextBoxColumn PatronymMember;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhoneMember;
        private System.Windows.Forms.DataGridViewCheckBoxColumn BadMember;
        private System.Windows.Forms.DataGridViewTextBoxColumn RoleName;
        private System.Windows.Forms.Button UpdateMembersButton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label CurrentRole;
    }
}
