/*
 * Drives the administrator form through its grids and buttons against the database, then checks
 * both what the grids show and what the providers read back. Each test runs inside Ui.OnAdminForm.
 * It seeds rows through MemberProvider or AvtorizProvider, then finds grid rows by the bound
 * item's key with Member or Work. Edits and clicks go through Ui.Edit and Ui.Click, and their
 * returned string lists must be empty unless a refusal text is expected. The Database collection
 * keeps these tests from running in parallel with the other database test classes.
 */
using AvtoTechCentre.Database.Entities;
using AvtoTechCentre.Database.ViewModels;
using AvtoTechCentre.Forms;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AvtoTechCentre.Tests
{
	[Collection("Database")]
	public class AdminFormTests
	{
		/// <summary>
		/// Returns null when no row's bound member has the id and throws if two rows match. Rows
		/// whose bound item is not a MemberViewModel are skipped through the null-conditional.
		/// </summary>
		static DataGridViewRow Member(AdminForm admin, int id)
		{
			return Ui.Get<DataGridView>(admin, "MembersList").Rows.Cast<DataGridViewRow>()
				.SingleOrDefault(r => (r.DataBoundItem as MemberViewModel)?.Id_Member == id);
		}

		static DataGridViewRow Work(AdminForm admin, string name)
		{
			return Ui.Get<DataGridView>(admin, "WorksList").Rows.Cast<DataGridViewRow>()
				.SingleOrDefault(r => (r.DataBoundItem as WorkModel)?.NameWork == name);
		}

		[Fact]
		public void EmployeesListShowsRoleNamesAndReloads()
		{
			Ui.OnAdminForm(admin =>
			{
				Assert.Equal("Админ", Member(admin, 1).Cells["RoleName"].Value);
				int id = new MemberProvider().Add("Новиков", "Ян", "Янович", "5555555555", 4);
				// The member is stored, but the grid keeps its earlier contents until
				// UpdateMembersButton reloads it, so the row is absent here.
				Assert.Null(Member(admin, id));

				Assert.Empty(Ui.Click(admin, "UpdateMembersButton"));
				DataGridViewRow row = Member(admin, id);
				// Role code 4 passed to Add shows up in the grid as the role name, not as the
				// number.
				Assert.Equal(new object[] { "Новиков", "Ян", "Кассир" },
					new[] { row.Cells["SurnameMember"].Value, row.Cells["NameMember"].Value, row.Cells["RoleName"].Value });
			});
		}

		[Fact]
		public void EditedCellsAreStored()
		{
			var members = new MemberProvider();
			int id = members.Add("Орлов", "Глеб", "Глебович", "6666666666", 5);
			Ui.OnAdminForm(admin =>
			{
				Ui.Click(admin, "UpdateMembersButton");
				var grid = Ui.Get<DataGridView>(admin, "MembersList");
				DataGridViewRow row = Member(admin, id);

				Assert.Empty(Ui.Edit(grid, row.Cells["PhoneMember"], "6666666667"));
				Assert.Equal("6666666667", members.Get(id).PhoneMember);
				// Typing a role name stores the matching code, and Бригадир maps to code 2.
				Assert.Empty(Ui.Edit(grid, row.Cells["RoleName"], "Бригадир"));
				Assert.Equal(2, members.Get(id).KodRole);
				// A whole selected row holds the checkbox cell too; the text cells are still stored.
				row.Selected = true;
				Assert.Empty(Ui.Edit(grid, row.Cells["PhoneMember"], "6666666668"));
				Assert.Equal("6666666668", members.Get(id).PhoneMember);
				// An unknown role name is refused with one message, and the stored code stays at
				// 2.
				Assert.Equal(new[] { "Такой роли не существует! Обратитесь к админстратору базы данных." },
					Ui.Edit(grid, row.Cells["RoleName"], "Директор"));
				Assert.Equal(2, members.Get(id).KodRole);
			});
		}

		[Fact]
		public void FiredCheckboxIsStored()
		{
			var members = new MemberProvider();
			int id = members.Add("Зайцев", "Лев", "Львович", "8888888888", 3);
			Ui.OnAdminForm(admin =>
			{
				Ui.Click(admin, "UpdateMembersButton");
				var grid = Ui.Get<DataGridView>(admin, "MembersList");
				DataGridViewCell cell = Member(admin, id).Cells["BadMember"];
				// The cell is made current before its value is set, as when a user clicks it.
				grid.CurrentCell = cell;

				Assert.Empty(Ui.Messages(() => cell.Value = true));
				Assert.True(members.Get(id).BadMember);
				Assert.Empty(Ui.Messages(() => cell.Value = false));
				Assert.False(members.Get(id).BadMember);

				// A whole selected row holds text cells too; the checkbox is still stored.
				Member(admin, id).Selected = true;
				Assert.Empty(Ui.Messages(() => cell.Value = true));
				Assert.True(members.Get(id).BadMember);
			});
		}

		[Fact]
		public void DeleteRemovesSelectedEmployeeWithLogin()
		{
			int id = new MemberProvider().Add("Волков", "Илья", "Ильич", "9999999999", 5);
			new AvtorizProvider().Add("volkov", "secret", id);
			Ui.OnAdminForm(admin =>
			{
				Ui.Click(admin, "UpdateMembersButton");
				// Clearing first leaves this row as the only selection, so the delete cannot take
				// member 1 with it, which the last assertion checks.
				Ui.Get<DataGridView>(admin, "MembersList").ClearSelection();
				Member(admin, id).Selected = true;

				Assert.Empty(Ui.Click(admin, "DeleteButton"));
				Assert.Null(new MemberProvider().Get(id));
				// Deleting the member also removes its login record.
				Assert.Null(new AvtorizProvider().Check(id));
				Assert.Null(Member(admin, id));
				Assert.NotNull(Member(admin, 1));
			});
		}

		[Fact]
		public void WorksAreAddedRenamedAndDeleted()
		{
			var works = new WorkProvider();
			Ui.OnAdminForm(admin =>
			{
				var grid = Ui.Get<DataGridView>(admin, "WorksList");
				Ui.Get<TextBox>(admin, "NewWorkName").Text = "Развал";
				Assert.Empty(Ui.Click(admin, "AddNewWork"));
				DataGridViewRow row = Work(admin, "Развал");
				int id = ((WorkModel)row.DataBoundItem).KodWork;
				Assert.Equal("Развал", works.Get(id).NameWork);

				Assert.Empty(Ui.Edit(grid, row.Cells["NameWork"], "Сход-развал"));
				Assert.Equal("Сход-развал", works.Get(id).NameWork);

				// DeleteWorkButton picks the row to delete through the current cell.
				grid.CurrentCell = row.Cells["NameWork"];
				Assert.Empty(Ui.Click(admin, "DeleteWorkButton"));
				Assert.Null(works.Get(id));
				Assert.Null(Work(admin, "Сход-развал"));
			});
		}
	}
}
