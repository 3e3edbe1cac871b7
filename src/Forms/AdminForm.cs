/*
 * Administrator window with two grids, one for staff and one for work types, bound to lists held
 * in CollectionsProvider that other code can also reach. ShowData loads each list from its
 * provider only while that list is empty, so a second AdminForm reuses what is already loaded.
 * Roles are loaded first because each member's role name is looked up in them. The delete and
 * refresh handlers clear a list and reload it from the database. Cell edits are saved straight
 * away, with the column's DataPropertyName passed to Update as the field name: text cells through
 * CellEndEdit and checkbox cells through CellValueChanged.
 */
using AvtoTechCentre.Database.Entities;
using AvtoTechCentre.Database.ViewModels;
using System;
using System.Linq;
using System.Windows.Forms;

namespace AvtoTechCentre.Forms
{
	public partial class AdminForm : Form
	{
		public AdminForm()
		{
			InitializeComponent();
			// With auto-generation off, the grids show only the designer columns, matched by
			// DataPropertyName. Properties such as Id_Member and KodRole stay on the bound objects
			// but get no columns.
			MembersList.AutoGenerateColumns = false;
			WorksList.AutoGenerateColumns = false;
			// CurrentUser has to be filled in before this form is built; otherwise both labels
			// stay empty.
			CurrentUserLabel.Text = CurrentUser.Name;
			CurrentRole.Text = CurrentUser.RoleName;
			ShowData();
		}
		private void AddMemberButton_Click(object sender, EventArgs e)
		{
			NewMemberFOrm newMemberFOrm = new NewMemberFOrm();
			// The form opens modeless, so this method returns at once and the member grid is not
			// reloaded here. The refresh button does that.
			newMemberFOrm.Show();
		}

		private void AddNewWork_Click(object sender, EventArgs e)
		{
			try
			{
				WorkProvider workProvider = new WorkProvider();
				// Add returns the new id, and Get reads that row back, so the list receives the
				// work as it was stored. The text box value is passed unchanged, even when it is
				// empty.
				int newid = workProvider.Add(NewWorkName.Text);
				WorkModel workModel = workProvider.Get(newid);
				CollectionsProvider.bindingListWorks.Add(workModel);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Ошибка добавления нового вида работы " + ex.Message);
			}
		
		}
		/// <summary>
		/// Вывод списков сотрудников и работ
		/// </summary>
		public void ShowData()
		{
			try
			{
				// Roles must be loaded before members, because NameRole below is resolved against
				// this list.
				if (CollectionsProvider.bindingListRoles.Count == 0)
				{
					RolesProvider roles = new RolesProvider();
					var allroles = roles.GetAll();
					foreach (var item in allroles)
					{
						CollectionsProvider.bindingListRoles.Add(item);
					}
				}

				if (CollectionsProvider.bindingListMembersAdmin.Count == 0)
				{
					MemberProvider memberProvider = new MemberProvider();
					var members = memberProvider.GetAll();
					var AllviewMembers = members.Select(x => new MemberViewModel
					{
						SurnameMember = x.SurnameMember,
						NameMember = x.NameMember,
						PatronymMember = x.PatronymMember,
						BadMember = x.BadMember,
						Id_Member = x.Id_Member,
						KodRole = x.KodRole,
						PhoneMember = x.PhoneMember,
						NameRole = CollectionsProvider.bindingListRoles.FirstOrDefault(y => y.Id_Role == x.KodRole)?.NameRole
					}).ToList();

					foreach (var item in AllviewMembers)
					{
						CollectionsProvider.bindingListMembersAdmin.Add(item);
					}
				}
				if (CollectionsProvider.bindingListWorks.Count == 0)
				{
					WorkProvider workProvider = new WorkProvider();
					var works = workProvider.GetAll();
					foreach (var item in works)
					{
						CollectionsProvider.bindingListWorks.Add(item);
					}
				}
				// A new BindingSource is made on every call, but it wraps the same shared list, so
				// changes to that list reach the grid.
				var bindingMembers = new BindingSource(CollectionsProvider.bindingListMembersAdmin, null);
				MembersList.DataSource = bindingMembers;
				var bindingWorks = new BindingSource(CollectionsProvider.bindingListWorks, null);
				WorksList.DataSource = bindingWorks;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void DeleteButton_Click(object sender, EventArgs e)
		{
			try
			{
				MemberProvider memberProvider = new MemberProvider();
				// Only rows in SelectedRows are deleted. Cells selected without selecting their
				// row delete nothing.
				foreach (DataGridViewRow row in MembersList.SelectedRows)
				{
					MemberViewModel item = row.DataBoundItem as MemberViewModel;

					if (item != null)
						memberProvider.Delete(item.Id_Member);
				}
				//очистить список
				CollectionsProvider.bindingListMembersAdmin.Clear();
				var members = memberProvider.GetAll();
				// Roles are read again from the provider here rather than from the cached list.
				var roles = new RolesProvider();
				var allroles = roles.GetAll();
				var AllviewMembers = members.Select(x => new MemberViewModel
				{
					SurnameMember = x.SurnameMember,
					NameMember = x.NameMember,
					PatronymMember = x.PatronymMember,
					BadMember = x.BadMember,
					Id_Member = x.Id_Member,
					KodRole = x.KodRole,
					PhoneMember = x.PhoneMember,
					NameRole = allroles.FirstOrDefault(y => y.Id_Role == x.KodRole)?.NameRole
				}).ToList();
				//добавить данные в лист
				foreach (var item in AllviewMembers)
				{
					CollectionsProvider.bindingListMembersAdmin.Add(item);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Ошибка удаления сотрудника " + ex.Message);
			}
		}

		private void MembersList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// The exact type name is compared, so subclasses of the text cell are not handled
			// here. Checkbox edits are saved in MembersList_CellValueChanged instead.
			if (MembersList.CurrentCell.GetType().Name != "DataGridViewTextBoxCell")//выбрано поле для редактирования не текстового типа
			{
				return;
			}
			try
			{
				MemberProvider memberProvider = new MemberProvider();
				// Every selected text cell is saved, not just the one edited. For example, two
				// selected phone cells give two Update calls with field "PhoneMember".
				foreach (DataGridViewTextBoxCell cell in MembersList.SelectedCells.OfType<DataGridViewTextBoxCell>())
				{
					MemberViewModel item = cell.OwningRow.DataBoundItem as MemberViewModel;
					if (item != null)
					{
						string newValue = cell.Value.ToString();
						string fieldname = cell.OwningColumn.DataPropertyName;
						if (fieldname == "NameRole")
						{
							// The role column is stored as KodRole. The typed name must exactly
							// match a loaded role name, and on no match nothing is saved for that
							// cell.
							var role = CollectionsProvider.bindingListRoles.FirstOrDefault(x => x.NameRole == newValue);
							if (role != null)
							{
								memberProvider.Update("KodRole", role.Id_Role, item.Id_Member);
							}
							else
							{
								MessageBox.Show("Такой роли не существует! Обратитесь к админстратору базы данных.");
							}
							continue;
						}
						memberProvider.Update(fieldname, newValue, item.Id_Member);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void WorksList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				WorkProvider provider = new WorkProvider();
				// The cast holds because WorksList has only the NameWork text column.
				foreach (DataGridViewTextBoxCell cell in WorksList.SelectedCells)
				{
					WorkModel item = cell.OwningRow.DataBoundItem as WorkModel;
					if (item != null)
					{
						string newValue = cell.Value.ToString();
						string fieldname = cell.OwningColumn.DataPropertyName;
						provider.Update(fieldname, newValue, item.KodWork);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void DeleteWorkButton_Click(object sender, EventArgs e)
		{
			try
			{
				WorkProvider provider = new WorkProvider();
				//удалить
				foreach (DataGridViewTextBoxCell cell in WorksList.SelectedCells)
				{
					WorkModel item = cell.OwningRow.DataBoundItem as WorkModel;
					if (item != null)
					{
						// If several cells in one row are selected, Delete runs once per cell with
						// the same KodWork.
						provider.Delete(item.KodWork);
					}
				}
				//удалить из списка
				CollectionsProvider.bindingListWorks.Clear();
				var works = provider.GetAll();
				foreach (var item in works)
				{
					CollectionsProvider.bindingListWorks.Add(item);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Ошибка удаления вида работы " + ex.Message);
			}
		}

		private void UpdateMembersButton_Click(object sender, EventArgs e)
		{
			MemberProvider memberProvider = new MemberProvider();
			try
			{
				// Role names come from the cached roles list, which ShowData fills in the
				// constructor.
				CollectionsProvider.bindingListMembersAdmin.Clear();
				var members = memberProvider.GetAll();
				var AllviewMembers = members.Select(x => new MemberViewModel
				{
					SurnameMember = x.SurnameMember,
					NameMember = x.NameMember,
					PatronymMember = x.PatronymMember,
					BadMember = x.BadMember,
					Id_Member = x.Id_Member,
					KodRole = x.KodRole,
					PhoneMember = x.PhoneMember,
					NameRole = CollectionsProvider.bindingListRoles.FirstOrDefault(y => y.Id_Role == x.KodRole)?.NameRole
				}).ToList();

				foreach (var item in AllviewMembers)
				{
					CollectionsProvider.bindingListMembersAdmin.Add(item);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Не удалось обновить список, ошибка: " + ex.Message);
			}
		}

		private void MembersList_CellValueChanged(object sender, EventArgs e)
		{
			// Text cells are ignored here because MembersList_CellEndEdit saves them.
			if (MembersList.CurrentCell.GetType().Name != "DataGridViewCheckBoxCell")
			{
				return;
			}

			MemberProvider provider = new MemberProvider();
			try
			{
				foreach (DataGridViewCheckBoxCell cell in MembersList.SelectedCells.OfType<DataGridViewCheckBoxCell>())
				{
					MemberViewModel item = cell.OwningRow.DataBoundItem as MemberViewModel;
					if (item != null)
					{
						// Joined to CellValueChanged, so Value holds the committed state.
						int newValue = Convert.ToBoolean(cell.Value.ToString()) ? 1 : 0;
						string fieldname = cell.OwningColumn.DataPropertyName;
						provider.Update(fieldname, newValue, item.Id_Member);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Не удалось обновить поле, ошибка: " + ex.Message);
			}
		}
	}
}
