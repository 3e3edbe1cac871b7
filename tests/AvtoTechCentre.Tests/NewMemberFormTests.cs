/*
 * Tests the two-step employee form. Step one stores the person with the role chosen by the radio
 * buttons, and a login group then appears. Step two stores a login against that person's id.
 * OnNewMemberForm reaches the form through the admin form's add button and closes it whatever the
 * outcome. SaveMember and SaveLogin fill the text boxes and return the messages from their save
 * buttons. Each refusal is checked both by its message text and by the database being left
 * unchanged.
 */
using AvtoTechCentre.Database.Entities;
using AvtoTechCentre.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace AvtoTechCentre.Tests
{
	[Collection("Database")]
	public class NewMemberFormTests
	{
		/// <summary>
		/// Opens NewMemberFOrm from the administrator's «Добавить», as the program does.
		/// </summary>
		static void OnNewMemberForm(Action<NewMemberFOrm> test)
		{
			Ui.OnAdminForm(admin =>
			{
				Ui.Click(admin, "AddMemberButton");
				// Ui.Opened returns the form the click opened, or null when none is open, which
				// the cancel test relies on.
				NewMemberFOrm form = Ui.Opened<NewMemberFOrm>();
				try
				{
					test(form);
				}
				finally
				{
					// Closing in finally keeps a failed assertion from leaving the form open for
					// the next test.
					form.Close();
				}
			});
		}

		static List<string> SaveMember(NewMemberFOrm form, string surname, string name, string patronym, string phone)
		{
			Ui.Get<TextBox>(form, "NewSurname").Text = surname;
			Ui.Get<TextBox>(form, "NewName").Text = name;
			Ui.Get<TextBox>(form, "NewPatronym").Text = patronym;
			Ui.Get<TextBox>(form, "NewTelephone").Text = phone;
			return Ui.Click(form, "SaveNewMemberButton");
		}

		static List<string> SaveLogin(NewMemberFOrm form, string login, string password)
		{
			Ui.Get<TextBox>(form, "NewLogin").Text = login;
			Ui.Get<TextBox>(form, "NewPassword").Text = password;
			return Ui.Click(form, "SaveLoginPasswordButton");
		}

		[Fact]
		public void NewEmployeeIsStoredWithRoleAndLogin()
		{
			OnNewMemberForm(form =>
			{
				Ui.Get<RadioButton>(form, "MasterRadio").Checked = true;
				Assert.Empty(SaveMember(form, "Смирнов", "Алексей", "Петрович", "7777777777"));
				Assert.True(Ui.Get<GroupBox>(form, "NewLoginPasword").Visible);
				MemberModel stored = new MemberProvider().Check("Смирнов", "Алексей", "Петрович", "7777777777");
				Assert.Equal(3, stored.KodRole);
				// The new person is also added to the shared CollectionsProvider list, not only to
				// the table.
				Assert.Contains(CollectionsProvider.bindingListMembers, x => x.Id_Member == stored.Id_Member && x.SurnameMember == "Смирнов");

				Assert.Equal(new[] { "Пользователь добавлен!" }, SaveLogin(form, "smirnov", "secret"));
				Assert.False(form.Visible);
				Assert.Equal(stored.Id_Member, new AvtorizProvider().Get("smirnov").IdMember);
			});
		}

		[Fact]
		public void StepOneRefusesEmptyFieldsAndPeopleWithLogins()
		{
			OnNewMemberForm(form =>
			{
				// A patronym that is a single space counts as empty.
				Assert.Equal(new[] { "Все поля должны быть заполнены!" }, SaveMember(form, "Смирнова", "Ольга", " ", "1231231231"));
				// This person already has a login in the database, so step one stops and stores
				// nothing new.
				Assert.Equal(new[] { "У пользователя уже есть учетная запись!" }, SaveMember(form, "Иванов", "Иван", "Иванович", "9000000000"));
				Assert.False(Ui.Get<GroupBox>(form, "NewLoginPasword").Visible);
				Assert.Single(new MemberProvider().GetAll(), x => x.SurnameMember == "Иванов");
			});
		}

		[Fact]
		public void StoredPersonWithoutLoginOnlyGetsLogin()
		{
			int id = new MemberProvider().Add("Кузнецов", "Денис", "Денисович", "3213213213", 5);
			OnNewMemberForm(form =>
			{
				// A stored person without a login is matched instead of added again, and the form
				// still moves on to the login step.
				Assert.Empty(SaveMember(form, "Кузнецов", "Денис", "Денисович", "3213213213"));
				Assert.Single(new MemberProvider().GetAll(), x => x.SurnameMember == "Кузнецов");

				Assert.Equal(new[] { "Все поля должны быть заполнены!" }, SaveLogin(form, "kuznetsov", ""));
				// The admin login already exists, so this duplicate login is refused.
				Assert.Equal(new[] { "Пользователь с таким логином уже существует!" }, SaveLogin(form, "admin", "secret"));
				// Neither refused attempt left a login for the person.
				Assert.Null(new AvtorizProvider().Check(id));
				Assert.Equal(new[] { "Пользователь добавлен!" }, SaveLogin(form, "kuznetsov", "secret"));
				Assert.Equal(id, new AvtorizProvider().Get("kuznetsov").IdMember);
			});
		}

		[Fact]
		public void CancelClosesTheForm()
		{
			OnNewMemberForm(form =>
			{
				Assert.Empty(Ui.Click(form, "CancelNewMember"));
				Assert.False(form.Visible);
				Assert.Null(Ui.Opened<NewMemberFOrm>());
			});
		}
	}
}
