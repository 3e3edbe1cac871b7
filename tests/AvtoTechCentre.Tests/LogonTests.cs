using AvtoTechCentre.Database.Entities;
using AvtoTechCentre.Forms;
using System.Collections.Generic;
using Xunit;

namespace AvtoTechCentre.Tests
{
	[Collection("Database")]
	public class LogonTests
	{
		[Fact]
		public void SeededAdministratorLogsOnToAdminFormAndBack()
		{
			using (var logon = new Logon())
			{
				logon.Show();
				AdminForm admin = Ui.LogOn(logon, "admin", "admin", out List<string> messages);

				Assert.Empty(messages);
				Assert.NotNull(admin);
				Assert.Equal(1, CurrentUser.Id);
				Assert.Equal("Иванов Иван Иванович", CurrentUser.Name);
				Assert.Equal("Админ", CurrentUser.RoleName);
				Assert.False(logon.Visible);
				admin.Close();
				Assert.True(logon.Visible);
			}
		}

		[Fact]
		public void RefusedLogonsOpenNothing()
		{
			var members = new MemberProvider();
			var logins = new AvtorizProvider();
			// The new member is dismissed by setting its BadMember flag to 1, so the "fired" login
			// has a valid password but should still be refused.
			int fired = members.Add("Уволенный", "Пётр", "Петрович", "1111111111", 1);
			members.Update("BadMember", 1, fired);
			logins.Add("fired", "secret", fired);
			logins.Add("master", "secret", members.Add("Мастеров", "Олег", "Олегович", "2222222222", 3));

			using (var logon = new Logon())
			{
				logon.Show();
				var cases = new[]
				{
					new { Login = "admin", Password = "", Message = "Все поля должны быть заполнены!" },
					new { Login = "admin", Password = "wrong", Message = "Неверный логин или пароль!" },
					new { Login = "nobody", Password = "admin", Message = "Неверный логин или пароль!" },
					new { Login = "fired", Password = "secret", Message = "Сотрудник уволен, вход запрещен!" },
					new { Login = "master", Password = "secret", Message = "Для роли «Мастер» в этой программе нет рабочего места." },
				};
				foreach (var item in cases)
				{
					// Ui.LogOn returns the last open AdminForm, so null means this attempt opened
					// none. Each case must produce exactly its one message box.
					Assert.Null(Ui.LogOn(logon, item.Login, item.Password, out List<string> messages));
					Assert.Equal(new[] { item.Message }, messages);
					Assert.True(logon.Visible);
				}
			}
		}
	}
}
