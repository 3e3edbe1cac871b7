/*
 * Runs a two-step dialog for creating a staff member and a login. Step one checks the name and
 * phone fields, then either reuses a matching member that has no account or inserts a new member
 * with the chosen role. It then locks that group and reveals the login group. Step two rejects a
 * taken login and stores the credentials against the member id kept in AddedUser. The role radios
 * keep SelectedRole current by reloading roles and taking the first one whose flag matches.
 */
using AvtoTechCentre.Database.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AvtoTechCentre.Forms
{
    public partial class NewMemberFOrm : Form
    {
        /// <summary>
        /// Starts as a fresh RoleModel rather than null, so saving with no radio ticked still reads
        /// an Id_Role. A handler sets it to null when no role has its flag, and reading Id_Role on
        /// insert then throws.
        /// </summary>
        private RoleModel SelectedRole = new RoleModel();
        /// <summary>
        /// Member id that step two attaches the login to. It stays 0 until step one succeeds.
        /// </summary>
        int AddedUser = 0;

        public NewMemberFOrm()
        {
            InitializeComponent();
            CurrentUserLabel1.Text = CurrentUser.Name;
            CurrentRole.Text = CurrentUser.RoleName;
            // The login group stays hidden until step one has fixed the member.
            NewLoginPasword.Visible = false;
        }

        private void RoleAdminRadio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton _RadioButton = (RadioButton)sender;
            // CheckedChanged fires for the radio losing the check as well as the one gaining it,
            // so only the newly checked radio sets SelectedRole. Roles are re-read from the
            // database on every change.
            if (_RadioButton.Checked)
            {
                RolesProvider _rolesprovider = new RolesProvider();
                List<RoleModel> _rolemodel = _rolesprovider.GetAll();
                this.SelectedRole = _rolemodel.FirstOrDefault(x => x.RoleAdmin == true);
            }
        }

        private void RoleEditRadio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton _RadioButton = (RadioButton)sender;
            if (_RadioButton.Checked)
            {
                RolesProvider _rolesprovider = new RolesProvider();
                List<RoleModel> _rolemodel = _rolesprovider.GetAll();
                this.SelectedRole = _rolemodel.FirstOrDefault(x => x.RoleEdit == true);
            }
        }

        private void MasterRadio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton _RadioButton = (RadioButton)sender;
            if (_RadioButton.Checked)
            {
                RolesProvider _rolesprovider = new RolesProvider();
                List<RoleModel> _rolemodel = _rolesprovider.GetAll();
                this.SelectedRole = _rolemodel.FirstOrDefault(x => x.RoleMaster == true);
            }
        }

        private void RoleViewRadio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton _RadioButton = (RadioButton)sender;
            if (_RadioButton.Checked)
            {
                RolesProvider _rolesprovider = new RolesProvider();
                List<RoleModel> _rolemodel = _rolesprovider.GetAll();
                this.SelectedRole = _rolemodel.FirstOrDefault(x => x.RoleView == true);
            }
        }

        private void RolePayRadio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton _RadioButton = (RadioButton)sender;
            if (_RadioButton.Checked)
            {
                RolesProvider _rolesprovider = new RolesProvider();
                List<RoleModel> _rolemodel = _rolesprovider.GetAll();
                this.SelectedRole = _rolemodel.FirstOrDefault(x => x.RolePay == true);
            }
        }

        private void SaveNewMemberButton_Click(object sender, EventArgs e)
        {
            // Trim makes whitespace-only input count as empty, but the values passed on are the
            // untrimmed Text.
            if (NewSurname.Text.Trim() == string.Empty || NewName.Text.Trim() == string.Empty ||
                NewPatronym.Text.Trim() == string.Empty || NewTelephone.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Все поля должны быть заполнены!");
                return;
            }
            MemberProvider memberProvider = new MemberProvider();
            // An existing member with the same four values is reused instead of inserted, which
            // also lets a dialog closed after step one be resumed.
            MemberModel _memberCheck = memberProvider.Check(NewSurname.Text, NewName.Text, NewPatronym.Text, NewTelephone.Text);
            if (_memberCheck != null)
            {
                AvtorizProvider _avtorizProvider = new AvtorizProvider();
                // Null means this member has no account yet, so step two opens for it. Otherwise
                // the form stays on step one.
                AvtorizModel _avtorizModel = _avtorizProvider.Check(_memberCheck.Id_Member);
                if (_avtorizModel == null)
                {
                    AddedUser = _memberCheck.Id_Member;
                    NewLoginPasword.Show();
                    NewMember.Enabled = false;
                }
                else
                {
                    MessageBox.Show("У пользователя уже есть учетная запись!");
                }
            }
            else
            {
                // Id_Role comes from SelectedRole. The returned id is kept for step two and
                // mirrored into the shared member list so bound views show the new member.
                AddedUser = memberProvider.Add(NewSurname.Text, NewName.Text, NewPatronym.Text, NewTelephone.Text, this.SelectedRole.Id_Role);
                CollectionsProvider.bindingListMembers.Add(new MemberModel
                {
                    Id_Member = AddedUser,
                    SurnameMember = this.NewSurname.Text,
                    NameMember = this.NewName.Text,
                    PatronymMember = this.NewPatronym.Text,
                    PhoneMember = this.NewTelephone.Text,
                    BadMember = false,
                    KodRole = SelectedRole.Id_Role
                });
                NewLoginPasword.Show();
                // Disabling the member group stops its fields from changing once AddedUser is set.
                NewMember.Enabled = false;
            }
        }

        private void SaveLoginPasswordButton_Click(object sender, EventArgs e)
        {
            if (NewLogin.Text.Trim() == string.Empty || NewPassword.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Все поля должны быть заполнены!");
                return;
            }
            AvtorizProvider _avtorizProvider = new AvtorizProvider();
            // A non-null result means the login is already taken, so nothing is saved and the
            // dialog stays open.
            var checkUser = _avtorizProvider.Check(NewLogin.Text);
            if (checkUser != null)
            {
                MessageBox.Show("Пользователь с таким логином уже существует!");
                return;
            }
            else
            {
                _avtorizProvider.Add(NewLogin.Text, NewPassword.Text, AddedUser);
                MessageBox.Show("Пользователь добавлен!");
                this.Close();
            }
        }

        private void CancelNewMember_Click(object sender, EventArgs e)
        {
            // Closing after step one leaves any inserted member without an account.
            this.Close();
        }

        private void PhoneChecker(object sender, KeyPressEventArgs e)
        {
            // Only control keys such as Backspace, digits and '.' get through. With the designer's
            // MaxLength of 10, typing "+7" drops the '+' and keeps the '7'.
            if (!Char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.'){e.Handled = true;}
        }
    }
}
