/*
 * Edits the target of one mapping: nothing, a PST file path or an Exchange user from an address
 * list. The constructor loads the mapping into the radio buttons and fields, and each radio change
 * calls SetUi to enable only the matching group panel. The mapping object is changed only in the
 * closing handler, after OK passes validation; closing with Cancel first asks the user to confirm.
 */
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.WizardAutoAssignment {
	internal partial class EditMappingFormInternal : DevComponents.DotNetBar.Office2007Form {

		#region Variablen

			/// <summary>
			/// The mapping edited in place; SetTarget or ClearTarget is called on it only when OK
			/// closes the form with valid input.
			/// </summary>
			private TobitMapiMapping m_Mapping;
			/// <summary>
			/// The chosen Exchange user, taken from the mapping or from the selection dialog; null
			/// blocks closing with OK while Exchange is selected.
			/// </summary>
			private Pelranix.Components.MapiInterface.IAddressEntry m_SelectedMapiUser;
			private Pelranix.Components.MapiInterface.IAddressEntryCollection m_MapiGlobalAddressList;

		#endregion


		#region Constructor

			public EditMappingFormInternal() {
				InitializeComponent();
			}

			public EditMappingFormInternal(TobitMapiMapping mapping, Pelranix.Components.MapiInterface.IAddressEntryCollection mapiGlobalAddressList) : this() {
				m_Mapping = mapping;
				m_MapiGlobalAddressList = mapiGlobalAddressList;
				// Without an address list no user can be picked, so the Exchange option is
				// disabled; an existing Exchange mapping still checks it below.
				if (mapiGlobalAddressList == null) {
					m_RadioExchange.Enabled = false;
				}

				m_TbSelectedTobitAccount.Text = mapping.TobitUser.ToString();

				// Checking a radio fires its CheckedChanged handler, which already runs SetUi. If
				// no case matches, no radio is checked and SetUi disables both groups.
				switch (mapping.TargetType) {
					case TobitMapiMapping.TargetTypeEnum.Unassigned:
						m_RadioEmpty.Checked = true;
						break;
					case TobitMapiMapping.TargetTypeEnum.PstFile:
						m_RadioPst.Checked = true;
						m_TbEditMappingPstFilePath.Text = mapping.MapiPstFileName;
						break;
					case TobitMapiMapping.TargetTypeEnum.ExchangeUser:
						m_RadioExchange.Checked = true;
						m_SelectedMapiUser = mapping.MapiUser;
						RefreshMapiUser();
						break;
				}
				SetUi();
			}

		#endregion


		#region Methoden

			/// <summary>
			/// Reads m_SelectedMapiUser directly, so callers assign it before calling.
			/// </summary>
			private void RefreshMapiUser() {
				m_TbEditMappingAdUserDN.Text = m_SelectedMapiUser.Address;
				m_TbEditMappingAdUserFirstname.Text = m_SelectedMapiUser.FirstName;
				m_TbEditMappingAdUserName.Text = m_SelectedMapiUser.LastName;
				m_TbEditMappingAdUserSmtpAddress.Text = m_SelectedMapiUser.SmtpAddress;
				m_TbEditMappingAdUserNTAccount.Text = m_SelectedMapiUser.NtAccountName;
			}

			/// <summary>
			/// Checking Empty leaves both groups disabled.
			/// </summary>
			private void SetUi() {
				m_GroupPst.Enabled = m_RadioPst.Checked;
				m_GroupExchange.Enabled = m_RadioExchange.Checked;
			}

		#endregion


		#region Eventhandler

			private void m_RadioEmpty_CheckedChanged(object sender, System.EventArgs e) {
				SetUi();
			}

			private void m_RadioPst_CheckedChanged(object sender, System.EventArgs e) {
				SetUi();
			}

			private void m_RadioExchange_CheckedChanged(object sender, System.EventArgs e) {
				SetUi();
			}

			private void AutoAssignmentWizardEditMappingFormInternal_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {

				if (this.DialogResult == System.Windows.Forms.DialogResult.OK) {
					// With neither the Exchange nor the PST option checked, the choice counts as
					// the empty target. That case has no validation and clears the target.
					TobitMapiMapping.TargetTypeEnum targetType = TobitMapiMapping.TargetTypeEnum.Unassigned;
					if (m_RadioExchange.Checked) {
						targetType = TobitMapiMapping.TargetTypeEnum.ExchangeUser;
					} else if (m_RadioPst.Checked) {
						targetType = TobitMapiMapping.TargetTypeEnum.PstFile;
					}

					// Validation runs first; setting e.Cancel keeps the dialog open.
					switch (targetType) {
						case TobitMapiMapping.TargetTypeEnum.PstFile:
							string directory = string.Empty;

							// Only the folder is checked, not the file. For "C:\mail\a.pst" the
							// folder "C:\mail" must exist. A path GetDirectoryName rejects leaves
							// directory empty, so it is reported like an empty field.
							try {
								if (m_TbEditMappingPstFilePath.Text != string.Empty) {
									directory = System.IO.Path.GetDirectoryName(m_TbEditMappingPstFilePath.Text);
								}
							} catch {
								// do nothing
							}
							if (directory == string.Empty || !System.IO.Directory.Exists(directory)) {
								System.Windows.Forms.MessageBox
									.Show(this, "The directory <" + directory + "> does not exist. " +
												"Please choose a valid directory.", "Directory invalid",
												System.Windows.Forms.MessageBoxButtons.OK,
												System.Windows.Forms.MessageBoxIcon.Error);
								e.Cancel = true;
							}

							break;
						case TobitMapiMapping.TargetTypeEnum.ExchangeUser:
							if (m_SelectedMapiUser == null) {
								System.Windows.Forms.MessageBox.Show(this, "No valid exchange user was choosen.", "No exchange user", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
								e.Cancel = true;
							}
							break;
					}
					// Returning here leaves the mapping unchanged when validation fails.
					if (e.Cancel == true) {
						return;
					}

					switch (targetType) {
						case TobitMapiMapping.TargetTypeEnum.PstFile:
							m_Mapping.SetTarget(m_TbEditMappingPstFilePath.Text);
							break;
						case TobitMapiMapping.TargetTypeEnum.ExchangeUser:
							m_Mapping.SetTarget(m_SelectedMapiUser);
							break;
						case TobitMapiMapping.TargetTypeEnum.Unassigned:
							m_Mapping.ClearTarget();
							break;
					}

				} else if (this.DialogResult == System.Windows.Forms.DialogResult.Cancel) {
					// Answering No keeps the form open; Yes closes it without touching the
					// mapping.
					if (System.Windows.Forms.MessageBox
						.Show(this, "Do you really want to cancel this dialog?", "Close this dialog?",
							System.Windows.Forms.MessageBoxButtons.YesNo,
							System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No) {
						e.Cancel = true;
						return;
					}
				}

			}

			private void m_BtnSelectAdAccount_Click(object sender, System.EventArgs e) {
				if (m_MapiGlobalAddressList == null) {
					System.Windows.Forms.MessageBox.Show(this, "No exchange users were found.", "No exchange user found", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					return;
				}
				// The selection replaces the current user only when that dialog returns OK;
				// otherwise the previous user and fields stay.
				SelectExchangeUserFormInternal form = new SelectExchangeUserFormInternal(m_MapiGlobalAddressList);
				if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
					m_SelectedMapiUser = form.SelectedMapiUser;
					RefreshMapiUser();
				}

			}

			/// <summary>
			/// The chosen path goes only into the text box; its folder is checked when the form
			/// closes with OK.
			/// </summary>
			private void m_BtnEditPstFileName_Click(object sender, System.EventArgs e) {
				if (m_SaveFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
					m_TbEditMappingPstFilePath.Text = m_SaveFileDialog.FileName;
				}
			}

		#endregion

	}
}
