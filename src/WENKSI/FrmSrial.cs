/*
 * Runs the license registration dialog: the user enters a 12-character serial and picks
 * standalone, network or internet authentication, the last with user name, ID and password.
 * FrmSrial_Load copies the shared ProtectValues state into the controls, and each mode radio calls
 * optMode_Click to enable or disable the credential inputs. All the real work happens in
 * FrmSrial_FormClosing. On OK or on the avoid button (Abort), it validates the input, updates
 * ProtectValues, runs ProtectCPP or NetCheck, and writes AECPRO.KEY under GlobalObjects.gSysPath.
 * Any failed step sets e.Cancel, so the dialog stays open for correction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace WENKSI
{
#region FrmSrial_Class
	public class FrmSrial : System.Windows.Forms.Form
	{

		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.GroupBox fraInfo;
		internal System.Windows.Forms.TextBox txtPass;
		internal System.Windows.Forms.Label lblPass;
		internal System.Windows.Forms.TextBox txtID;
		internal System.Windows.Forms.Label lblID;
		internal System.Windows.Forms.TextBox txtName;
		internal System.Windows.Forms.Label lblName;
		internal System.Windows.Forms.GroupBox GrpSrial;
		internal System.Windows.Forms.TextBox txtSrial;
		internal System.Windows.Forms.Label LblSrial;
		internal System.Windows.Forms.Button btnCancel;
		internal System.Windows.Forms.Button btnOk;
		internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
		internal System.Windows.Forms.RadioButton RdoMode3;
		internal System.Windows.Forms.RadioButton RdoMode2;
		internal System.Windows.Forms.GroupBox GrpMode;
		internal System.Windows.Forms.RadioButton RdoMode1;
		internal System.Windows.Forms.TextBox txtPcno;
		internal System.Windows.Forms.Label lblPcno;
		internal System.Windows.Forms.Button btnAvoid;
		public FrmSrial()
		{
			InitializeComponent();
		}
		/// <summary>
		/// A stored ProtectType of 99 also checks RdoMode3. For any other value, such as -1, no
		/// radio is checked, and the explicit optMode_Click call still sets the credential controls
		/// to match ProtectType.
		/// </summary>
		private void FrmSrial_Load(System.Object sender, System.EventArgs e)
		{
			
			txtSrial.Text = ProtectValues.SerialNum;
			
			// 解除
			RdoMode1.Checked = false;
			RdoMode2.Checked = false;
			RdoMode3.Checked = false;
			
			// セット
			switch (ProtectValues.ProtectType) {
				case 0:
					RdoMode1.Checked = true;
					break;
				case 1:
					RdoMode2.Checked = true;
					break;
				case 2:
					RdoMode3.Checked = true;
					break;
				case 99:
					RdoMode3.Checked = true;
					break;
			}
			
			optMode_Click(ProtectValues.ProtectType);
			txtName.Text = ProtectValues.g_UserName;
			txtID.Text  = ProtectValues.g_UserID;
			// The real password is never shown; the box gets g_PDC asterisks, and
			// FrmSrial_FormClosing compares against this same mask to tell whether the user typed
			// a new password.
			txtPass.Text = new string('*',ProtectValues.g_PDC);
			txtPcno.Text = ProtectValues.g_UserPcno;
		}
		/// <summary>
		/// Index 2 or 99 enables the credential group and the avoid button, and every other index
		/// disables them. txtPcno is left as the designer set it.
		/// </summary>
		private void optMode_Click(int Index)
		{
			if (Index == 2 | Index == 99) {
				fraInfo.Enabled = true;
				lblName.Enabled = true;
				lblID.Enabled = true;
				lblPass.Enabled = true;
				txtName.Enabled = true;
				txtID.Enabled = true;
				txtPass.Enabled = true;
				btnAvoid.Enabled  = true;
			} else {
				fraInfo.Enabled = false;
				lblName.Enabled = false;
				lblID.Enabled = false;
				lblPass.Enabled = false;
				txtName.Enabled = false;
				txtID.Enabled = false;
				txtPass.Enabled = false;
				btnAvoid.Enabled  = false;
			}
		}
		
		/// <summary>
		/// Each radio passes the mode index it stands for, 0, 1 or 2, whatever its new Checked
		/// state is.
		/// </summary>
		private void RdoMode1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			optMode_Click(0);
		}
		
		private void RdoMode2_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			optMode_Click(1);
		}
		
		private void RdoMode3_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			optMode_Click(2);
		}
		
		/// <summary>
		/// Only OK and Abort do anything here; a Cancel result closes without changes. Setting
		/// e.Cancel is what keeps the dialog open after an error.
		/// </summary>
		private void FrmSrial_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (this.DialogResult == System.Windows.Forms.DialogResult.OK) {
				// シリアル入力文字
				char[] sl_tbl = {'0','1','2','3','4','5','6','7','8','9','A','B','C','D','E','F','G','H','I','J','K','L','M','N','O','P','Q','R','S','T','U','V','W','X','Y','Z'};
				
				char[] srlb;
				char[] srlc;
				
				int fl;
				int i,j,l;
				int p;
				
				string key_name;
				string cl;
				
				// The previous mode is saved before it is overwritten below, so key_logout later
				// releases the old mode, not the new one.
				p = ProtectValues.ProtectType;
				
				
				// 名前,ID等入力チェック
				if (RdoMode3.Checked) {
					// Leading ASCII and full-width spaces are trimmed, so a name or ID made only
					// of spaces counts as empty. The password is checked by raw length.
					if (txtName.Text.TrimStart(new char[]{'　',' '}).Length == 0) {
						System.Windows.Forms.MessageBox.Show("利用者名を入力してください。",Application.ProductName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
						txtName.Focus();
						e.Cancel = true;
						return;
					}
					if (txtID.Text.TrimStart(new char[]{'　',' '}).Length == 0) {
						System.Windows.Forms.MessageBox.Show("ユーザーIDを入力してください。",Application.ProductName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
						txtID.Focus();
						e.Cancel = true;
						return;
					}
					if (txtPass.TextLength == 0) {
						System.Windows.Forms.MessageBox.Show("パスワードを入力してください。",Application.ProductName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
						txtPass.Focus();
						e.Cancel = true;
						return;
					}
				}
				
				
				
				
				// 認証方法
				if (RdoMode1.Checked) {
					ProtectValues.ProtectType = 0;
				} else if (RdoMode2.Checked) {
					ProtectValues.ProtectType = 1;
				} else if (RdoMode3.Checked) {
					ProtectValues.ProtectType = 2;
				} else {
					// No radio checked stores -1, which is written to the key file as 0.
					ProtectValues.ProtectType = -1;
				}
				// グローバルにシリアルナンバー（シリアル）
				// を格納するために各PGのチェックを行う
				if (! ProtectValues.ChkSrial(txtSrial.Text)) {
					txtSrial.Focus();
					e.Cancel = true;
					return;
				}
				
				// 解除キー変換
				ProtectValues.key_tbl = "KHGE0YR8C17STU2FV4DW6NQLBP3MXZAOJ9I5".ToCharArray();
				srlb = new char[12];
				srlc = new char[12];
				srlb = txtSrial.Text.ToCharArray();
				for (i = 0; i <= 12 - 1; i++) {
					fl = 0;
					srlc[i] = ' ';
					for (j = 0; j <= 36 - 1; j++) {
						if (srlb[i] == ProtectValues.key_tbl[j]) {
							srlc[i] = sl_tbl[j];
							fl = 1;
							break;
						}
					}
					if (fl == 0) {
						System.Windows.Forms.MessageBox.Show("シリアルナンバーは英数字のみです。","シリアルナンバーエラー",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
						txtSrial.Focus();
						e.Cancel = true;
						return;
					}
				}
				// Only the previous modes 1 and 2 are logged out.
				if ((p==1) || (p==2)) ProtectCPP.key_logout(p);
				
				
				
				if (ProtectValues.ProtectType == 2) {
					ProtectValues.g_UserName = txtName.Text;
					ProtectValues.g_UserID   = txtID.Text;
					// With g_PDC of 8, the mask is eight asterisks. If the box still holds that
					// mask, the stored hash is kept. If the user typed "abc", g_PDC becomes 3 and
					// g_UserPass becomes the MD5 hash of "abc".
					cl = new string('*',ProtectValues.g_PDC);
					if (txtPass.Text != cl) {
						cl = txtPass.Text;
						ProtectValues.g_PDC = cl.Length;
						ProtectValues.g_UserPass = ProtectValues.g_WebLicense.getMd5Hash(cl);
						
					}
				}			
				
				
				ProtectValues.SerialNum = txtSrial.Text;
				
				// A negative result from get_key switches to evaluation mode: ProtectType -1 and
				// venvtype 0, and the dialog still closes.
				if (ProtectCPP.get_key(1)<0) {
					ProtectValues.ProtectType = -1;
					ProtectValues.venvtype = 0;
					System.Windows.Forms.MessageBox.Show("評価版ﾓｰﾄﾞで動作します。","評価版",MessageBoxButtons.OK);
				}
				
				// The registry is written only if internet mode survived the get_key check.
				if (ProtectValues.ProtectType == 2) {
					ProtectCPP.SetRegistry();
				}
				// ライセンスキー格納
				key_name = GlobalObjects.gSysPath;
				if (! key_name.EndsWith("\\"))
					key_name = key_name + "\\";
				key_name = key_name + "AECPRO.KEY";
				try {
					using (System.IO.StreamWriter sw = new System.IO.StreamWriter(key_name)) {
						sw.WriteLine(new string(srlc));
						// The second line stores 99 as is and any other mode plus one: -1 becomes
						// 0, 0 becomes 1, 1 becomes 2, and 2 becomes 3.
						if (ProtectValues.ProtectType == 99 ) {
							sw.WriteLine(ProtectValues.ProtectType);
						} else {
							sw.WriteLine(ProtectValues.ProtectType + 1);
						}
						
					}
				} catch (Exception ex) {
					System.Windows.Forms.MessageBox.Show(ex.Message,"エラー",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
					e.Cancel = true;
					return;
				}
			} else if (this.DialogResult == System.Windows.Forms.DialogResult.Abort) {
				// シリアル入力文字
				char[] sl_tbl = {'0','1','2','3','4','5','6','7','8','9','A','B','C','D','E','F','G','H','I','J','K','L','M','N','O','P','Q','R','S','T','U','V','W','X','Y','Z'};
				
				//文字列格納変数の宣言
				char[] srlb;
				char[] srlc;
				int fl;
				
				int i,j,l;
				int p;
				
				//変数宣言
				String key_name;
				
				// The mode is saved before it is forced to 99, for the key_logout call below.
				p = ProtectValues.ProtectType;
				// Choosing Cancel in the confirmation box leaves everything unchanged and keeps
				// the dialog open.
				if (System.Windows.Forms.DialogResult.Cancel == System.Windows.Forms.MessageBox.Show("認証サーバーに障害があるとき、障害回復までの応急対策としてWeb認証を回避して利用できます。\n利用履歴は弊社に通知されますので本来の目的以外の利用はご遠慮ください。","認証回避",MessageBoxButtons.OKCancel,MessageBoxIcon.Exclamation))
				{
					e.Cancel = true;
					return;
					
				}
				ProtectValues.ProtectType = 99;
				// グローバルにシリアルナンバー（シリアル）
				// を格納するために各PGのチェックを行う
				if (! ProtectValues.ChkSrial(txtSrial.Text)) {
					txtSrial.Focus();
					e.Cancel = true;
					return;
				}
				
				// 解除キー変換
				
				ProtectValues.key_tbl = "KHGE0YR8C17STU2FV4DW6NQLBP3MXZAOJ9I5".ToCharArray();
				srlb = new char[12];
				srlc = new char[12];
				srlb = txtSrial.Text.ToCharArray();
				for (i = 0; i <= 12 - 1; i++) {
					fl = 0;
					srlc[i] = ' ';
					for (j = 0; j <= 36 - 1; j++) {
						if (srlb[i] == ProtectValues.key_tbl[j]) {
							srlc[i] = sl_tbl[j];
							fl = 1;
							break;
						}
					}
					if (fl == 0) {
						System.Windows.Forms.MessageBox.Show("シリアルナンバーは英数字のみです。","シリアルナンバーエラー",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
						txtSrial.Focus();
						e.Cancel = true;
						return;
					}
				}
				if ((p==1) || (p==2)) ProtectCPP.key_logout(p);
				
				
				
				
				// This runs after key_logout. A result of -2 keeps the dialog open with no message
				// here, and any other negative result falls back to evaluation mode.
				l = NetCheck.NetKey_Check();
				
				if (l < 0) {
					if ( l ==  -2) {
						e.Cancel = true;
						return;
					}
					ProtectValues.ProtectType = -1;
					ProtectValues.venvtype = 0;
					System.Windows.Forms.MessageBox.Show("評価版ﾓｰﾄﾞで動作します。","評価版",MessageBoxButtons.OK);
				}
				
				// Unlike the OK path, this path leaves the name, ID, password and registry
				// untouched and only stores the serial and the key file.
				ProtectValues.SerialNum = txtSrial.Text;
				
				
				// ライセンスキー格納
				key_name = GlobalObjects.gSysPath;
				if (! key_name.EndsWith("\\"))
					key_name = key_name + "\\";
				key_name = key_name + "AECPRO.KEY";
				try {
					using (System.IO.StreamWriter sw = new System.IO.StreamWriter(key_name)) {
						sw.WriteLine(new string(srlc));
						if (ProtectValues.ProtectType == 99 ) {
							sw.WriteLine(ProtectValues.ProtectType);
						} else {
							sw.WriteLine(ProtectValues.ProtectType + 1);
						}
						
					}
				} catch (Exception ex) {
					System.Windows.Forms.MessageBox.Show(ex.Message,"エラー",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
					e.Cancel = true;
					return;
				}
				
			}
		}
		
		#region InitializeComponent
		//Form は、コンポーネント一覧に後処理を実行するために dispose をオーバーライドします。
		protected override void Dispose(bool disposing)
		{
			// Releases designer-created components only on explicit disposal, not from the
			// finalizer.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//Windows フォーム デザイナで必要です。
		
		//メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
		//Windows フォーム デザイナを使用して変更できます。
		//コード エディタを使って変更しないでください。
		private void InitializeComponent()
		{
			this.fraInfo = new System.Windows.Forms.GroupBox();
			this.txtPcno = new System.Windows.Forms.TextBox();
			this.lblPcno = new System.Windows.Forms.Label();
			this.txtPass = new System.Windows.Forms.TextBox();
			this.lblPass = new System.Windows.Forms.Label();
			this.txtID = new System.Windows.Forms.TextBox();
			this.lblID = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.GrpSrial = new System.Windows.Forms.GroupBox();
			this.txtSrial = new System.Windows.Forms.TextBox();
			this.LblSrial = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.RdoMode3 = new System.Windows.Forms.RadioButton();
			this.RdoMode2 = new System.Windows.Forms.RadioButton();
			this.GrpMode = new System.Windows.Forms.GroupBox();
			this.RdoMode1 = new System.Windows.Forms.RadioButton();
			this.btnAvoid = new System.Windows.Forms.Button();
			this.fraInfo.SuspendLayout();
			this.GrpSrial.SuspendLayout();
			this.TableLayoutPanel1.SuspendLayout();
			this.GrpMode.SuspendLayout();
			this.SuspendLayout();
			//
			//fraInfo
			//
			this.fraInfo.Controls.Add(this.txtPcno);
			this.fraInfo.Controls.Add(this.lblPcno);
			this.fraInfo.Controls.Add(this.txtPass);
			this.fraInfo.Controls.Add(this.lblPass);
			this.fraInfo.Controls.Add(this.txtID);
			this.fraInfo.Controls.Add(this.lblID);
			this.fraInfo.Controls.Add(this.txtName);
			this.fraInfo.Controls.Add(this.lblName);
			this.fraInfo.Location = new System.Drawing.Point(170, 93);
			this.fraInfo.Name = "fraInfo";
			this.fraInfo.Size = new System.Drawing.Size(190, 107);
			this.fraInfo.TabIndex = 7;
			this.fraInfo.TabStop = false;
			this.fraInfo.Text = "認証情報";
			//
			//txtPcno
			//
			this.txtPcno.Enabled = false;
			this.txtPcno.Location = new System.Drawing.Point(63, 82);
			this.txtPcno.Name = "txtPcno";
			this.txtPcno.Size = new System.Drawing.Size(121, 19);
			this.txtPcno.TabIndex = 8;
			this.txtPcno.TabStop = false;
			//
			//lblPcno
			//
			this.lblPcno.AutoSize = true;
			this.lblPcno.Location = new System.Drawing.Point(6, 85);
			this.lblPcno.Name = "lblPcno";
			this.lblPcno.Size = new System.Drawing.Size(53, 12);
			this.lblPcno.TabIndex = 9;
			this.lblPcno.Text = "識別番号";
			//
			//txtPass
			//
			this.txtPass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.txtPass.Location = new System.Drawing.Point(63, 61);
			this.txtPass.Name = "txtPass";
			this.txtPass.PasswordChar = '*';
			this.txtPass.Size = new System.Drawing.Size(121, 19);
			this.txtPass.TabIndex = 2;
			//
			//lblPass
			//
			this.lblPass.AutoSize = true;
			this.lblPass.Location = new System.Drawing.Point(6, 64);
			this.lblPass.Name = "lblPass";
			this.lblPass.Size = new System.Drawing.Size(52, 12);
			this.lblPass.TabIndex = 5;
			this.lblPass.Text = "パスワード";
			//
			//txtID
			//
			this.txtID.Location = new System.Drawing.Point(63, 40);
			this.txtID.Name = "txtID";
			this.txtID.Size = new System.Drawing.Size(121, 19);
			this.txtID.TabIndex = 1;
			//
			//lblID
			//
			this.lblID.AutoSize = true;
			this.lblID.Location = new System.Drawing.Point(6, 43);
			this.lblID.Name = "lblID";
			this.lblID.Size = new System.Drawing.Size(56, 12);
			this.lblID.TabIndex = 3;
			this.lblID.Text = "ユーザーID";
			//
			//txtName
			//
			this.txtName.Location = new System.Drawing.Point(63, 20);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(121, 19);
			this.txtName.TabIndex = 0;
			//
			//lblName
			//
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(6, 23);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(53, 12);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "利用者名";
			//
			//GrpSrial
			//
			this.GrpSrial.Controls.Add(this.txtSrial);
			this.GrpSrial.Controls.Add(this.LblSrial);
			this.GrpSrial.Location = new System.Drawing.Point(22, 12);
			this.GrpSrial.Name = "GrpSrial";
			this.GrpSrial.Size = new System.Drawing.Size(338, 75);
			this.GrpSrial.TabIndex = 5;
			this.GrpSrial.TabStop = false;
			//
			//txtSrial
			//
			this.txtSrial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSrial.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtSrial.Location = new System.Drawing.Point(79, 32);
			this.txtSrial.MaxLength = 12;
			this.txtSrial.Name = "txtSrial";
			this.txtSrial.Size = new System.Drawing.Size(224, 19);
			this.txtSrial.TabIndex = 0;
			//
			//LblSrial
			//
			this.LblSrial.AutoSize = true;
			this.LblSrial.Location = new System.Drawing.Point(18, 35);
			this.LblSrial.Name = "LblSrial";
			this.LblSrial.Size = new System.Drawing.Size(55, 12);
			this.LblSrial.TabIndex = 0;
			this.LblSrial.Text = "シリアルNo";
			//
			//btnCancel
			//
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(146, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(67, 21);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "キャンセル";
			//
			//btnOk
			//
			this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(72, 3);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(66, 21);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "登録";
			//
			//TableLayoutPanel1
			//
			this.TableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.TableLayoutPanel1.ColumnCount = 3;
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69f));
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72f));
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77f));
			this.TableLayoutPanel1.Controls.Add(this.btnCancel, 2, 0);
			this.TableLayoutPanel1.Controls.Add(this.btnOk, 1, 0);
			this.TableLayoutPanel1.Location = new System.Drawing.Point(154, 203);
			this.TableLayoutPanel1.Name = "TableLayoutPanel1";
			this.TableLayoutPanel1.RowCount = 1;
			this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.TableLayoutPanel1.Size = new System.Drawing.Size(218, 27);
			this.TableLayoutPanel1.TabIndex = 4;
			//
			//RdoMode3
			//
			this.RdoMode3.AutoSize = true;
			this.RdoMode3.Location = new System.Drawing.Point(20, 61);
			this.RdoMode3.Name = "RdoMode3";
			this.RdoMode3.Size = new System.Drawing.Size(84, 16);
			this.RdoMode3.TabIndex = 2;
			this.RdoMode3.TabStop = true;
			this.RdoMode3.Text = "インターネット";
			this.RdoMode3.UseVisualStyleBackColor = true;
			this.RdoMode3.CheckedChanged += new System.EventHandler(this.RdoMode3_CheckedChanged);
			//
			//RdoMode2
			//
			this.RdoMode2.AutoSize = true;
			this.RdoMode2.Location = new System.Drawing.Point(20, 40);
			this.RdoMode2.Name = "RdoMode2";
			this.RdoMode2.Size = new System.Drawing.Size(75, 16);
			this.RdoMode2.TabIndex = 1;
			this.RdoMode2.TabStop = true;
			this.RdoMode2.Text = "ネットワーク";
			this.RdoMode2.UseVisualStyleBackColor = true;
			this.RdoMode2.CheckedChanged += new System.EventHandler(this.RdoMode2_CheckedChanged);
			//
			//GrpMode
			//
			this.GrpMode.Controls.Add(this.RdoMode3);
			this.GrpMode.Controls.Add(this.RdoMode2);
			this.GrpMode.Controls.Add(this.RdoMode1);
			this.GrpMode.Location = new System.Drawing.Point(22, 93);
			this.GrpMode.Name = "GrpMode";
			this.GrpMode.Size = new System.Drawing.Size(142, 108);
			this.GrpMode.TabIndex = 6;
			this.GrpMode.TabStop = false;
			this.GrpMode.Text = "認証方法";
			//
			//RdoMode1
			//
			this.RdoMode1.AutoSize = true;
			this.RdoMode1.Location = new System.Drawing.Point(20, 18);
			this.RdoMode1.Name = "RdoMode1";
			this.RdoMode1.Size = new System.Drawing.Size(85, 16);
			this.RdoMode1.TabIndex = 0;
			this.RdoMode1.TabStop = true;
			this.RdoMode1.Text = "スタンドアロン";
			this.RdoMode1.UseVisualStyleBackColor = true;
			this.RdoMode1.CheckedChanged += new System.EventHandler(this.RdoMode1_CheckedChanged);
			//
			//btnAvoid
			//
			this.btnAvoid.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnAvoid.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.btnAvoid.Location = new System.Drawing.Point(22, 206);
			this.btnAvoid.Name = "btnAvoid";
			this.btnAvoid.Size = new System.Drawing.Size(67, 21);
			this.btnAvoid.TabIndex = 13;
			this.btnAvoid.Text = "認証回避";
			//
			//FrmSrial
			//
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(397, 243);
			this.Controls.Add(this.btnAvoid);
			this.Controls.Add(this.fraInfo);
			this.Controls.Add(this.GrpSrial);
			this.Controls.Add(this.TableLayoutPanel1);
			this.Controls.Add(this.GrpMode);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSrial";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ユーザー登録";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSrial_FormClosing);
			this.Load += new System.EventHandler(this.FrmSrial_Load);
			this.fraInfo.ResumeLayout(false);
			this.fraInfo.PerformLayout();
			this.GrpSrial.ResumeLayout(false);
			this.GrpSrial.PerformLayout();
			this.TableLayoutPanel1.ResumeLayout(false);
			this.GrpMode.ResumeLayout(false);
			this.GrpMode.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
	#endregion

}
