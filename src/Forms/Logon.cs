using AvtoTechCentre.Database.Entities;
using System;
using System.Windows.Forms;

namespace AvtoTechCentre.Forms
{
	public partial class Logon : Form
	{
		public Logon()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Вход сотрудника: CurrentUser заполняется до открытия формы, так как формы читают его в
		/// конструкторах.
		/// </summary>
		private void LogonButton_Click(object sender, EventArgs e)
		{
			if (LoginText.Text.Trim() == string.Empty || PasswordText.Text.Trim() == string.Empty)
			{
				MessageBox.Show("Все поля должны быть заполнены!");
				return;
			}
			try
			{
				AvtorizModel avtoriz = new AvtorizProvider().Get(LoginText.Text);
				if (avtoriz == null || avtoriz.Password != PasswordText.Text)
				{
					MessageBox.Show("Неверный логин или пароль!");
					return;
				}
				MemberModel member = new MemberProvider().Get(avtoriz.IdMember);
				if (member.BadMember)
				{
					MessageBox.Show("Сотрудник уволен, вход запрещен!");
					return;
				}
				RoleModel role = new RolesProvider().Get(member.KodRole);
				CurrentUser.Id = member.Id_Member;
				CurrentUser.Name = member.FullName;
				CurrentUser.RoleName = role.NameRole;
				if (!role.RoleAdmin)
				{
					MessageBox.Show("Для роли «" + role.NameRole + "» в этой программе нет рабочего места.");
					return;
				}
				AdminForm adminForm = new AdminForm();
				// Logon остается главной формой: скрыта, пока открыта AdminForm, и снова видна после
				// ее закрытия.
				adminForm.FormClosed += (s, args) => Show();
				Hide();
				adminForm.Show();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Ошибка входа " + ex.Message);
			}
		}
	}
}
