using DK2BananaEditor.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace DK2BananaEditor
{
	public partial class MainForm : global::System.Windows.Forms.Form
	{
		[global::System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		[global::System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DK2BananaEditor.MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイル = new System.Windows.Forms.ToolStripMenuItem();
            this.開く = new System.Windows.Forms.ToolStripMenuItem();
            this.上書き保存 = new System.Windows.Forms.ToolStripMenuItem();
            this.名前をつけて保存 = new System.Windows.Forms.ToolStripMenuItem();
            this.フォーマットを指定して保存 = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘッダなしNormal形式 = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘッダつきNormal形式 = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘッダなしInterleave形式 = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘッダつきInterleave形式 = new System.Windows.Forms.ToolStripMenuItem();
            this.再読込 = new System.Windows.Forms.ToolStripMenuItem();
            this.閉じる = new System.Windows.Forms.ToolStripMenuItem();
            this.終了 = new System.Windows.Forms.ToolStripMenuItem();
            this.設定 = new System.Windows.Forms.ToolStripMenuItem();
            this.rominfoiniの編集 = new System.Windows.Forms.ToolStripMenuItem();
            this.rominfoiniの強制再読込 = new System.Windows.Forms.ToolStripMenuItem();
            this.MainPannel = new System.Windows.Forms.SplitContainer();
            this.BananaSetList = new System.Windows.Forms.ListBox();
            this.EditPannel = new System.Windows.Forms.SplitContainer();
            this.label7 = new System.Windows.Forms.Label();
            this.BananaApply = new System.Windows.Forms.Button();
            this.バナナパターン情報 = new System.Windows.Forms.Label();
            this.Apply = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CntH = new System.Windows.Forms.TextBox();
            this.iniSize = new System.Windows.Forms.TextBox();
            this.NameApply = new System.Windows.Forms.Button();
            this.Address = new System.Windows.Forms.TextBox();
            this.CntV = new System.Windows.Forms.TextBox();
            this.BSName = new System.Windows.Forms.TextBox();
            this.curSize = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ROMopen = new System.Windows.Forms.OpenFileDialog();
            this.ROMsave = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainPannel)).BeginInit();
            this.MainPannel.Panel1.SuspendLayout();
            this.MainPannel.Panel2.SuspendLayout();
            this.MainPannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditPannel)).BeginInit();
            this.EditPannel.Panel1.SuspendLayout();
            this.EditPannel.Panel2.SuspendLayout();
            this.EditPannel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイル,
            this.設定});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(664, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイル
            // 
            this.ファイル.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.開く,
            this.上書き保存,
            this.名前をつけて保存,
            this.フォーマットを指定して保存,
            this.再読込,
            this.閉じる,
            this.終了});
            this.ファイル.Name = "ファイル";
            this.ファイル.Size = new System.Drawing.Size(68, 22);
            this.ファイル.Text = "ファイル";
            // 
            // 開く
            // 
            this.開く.Name = "開く";
            this.開く.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.開く.Size = new System.Drawing.Size(256, 22);
            this.開く.Text = "開く";
            this.開く.Click += new System.EventHandler(this.開く_Click);
            // 
            // 上書き保存
            // 
            this.上書き保存.Enabled = false;
            this.上書き保存.Name = "上書き保存";
            this.上書き保存.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.上書き保存.Size = new System.Drawing.Size(256, 22);
            this.上書き保存.Text = "上書き保存";
            this.上書き保存.Click += new System.EventHandler(this.上書き保存_Click);
            // 
            // 名前をつけて保存
            // 
            this.名前をつけて保存.Enabled = false;
            this.名前をつけて保存.Name = "名前をつけて保存";
            this.名前をつけて保存.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.S)));
            this.名前をつけて保存.Size = new System.Drawing.Size(256, 22);
            this.名前をつけて保存.Text = "名前をつけて保存";
            this.名前をつけて保存.Click += new System.EventHandler(this.名前をつけて保存_Click);
            // 
            // フォーマットを指定して保存
            // 
            this.フォーマットを指定して保存.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ヘッダなしNormal形式,
            this.ヘッダつきNormal形式,
            this.ヘッダなしInterleave形式,
            this.ヘッダつきInterleave形式});
            this.フォーマットを指定して保存.Enabled = false;
            this.フォーマットを指定して保存.Name = "フォーマットを指定して保存";
            this.フォーマットを指定して保存.Size = new System.Drawing.Size(256, 22);
            this.フォーマットを指定して保存.Text = "フォーマットを指定して保存";
            // 
            // ヘッダなしNormal形式
            // 
            this.ヘッダなしNormal形式.Name = "ヘッダなしNormal形式";
            this.ヘッダなしNormal形式.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.ヘッダなしNormal形式.Size = new System.Drawing.Size(301, 22);
            this.ヘッダなしNormal形式.Text = "ヘッダなしNormal形式";
            this.ヘッダなしNormal形式.Click += new System.EventHandler(this.ヘッダなしNormal形式_Click);
            // 
            // ヘッダつきNormal形式
            // 
            this.ヘッダつきNormal形式.Name = "ヘッダつきNormal形式";
            this.ヘッダつきNormal形式.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.N)));
            this.ヘッダつきNormal形式.Size = new System.Drawing.Size(301, 22);
            this.ヘッダつきNormal形式.Text = "ヘッダつきNormal形式";
            this.ヘッダつきNormal形式.Click += new System.EventHandler(this.ヘッダつきNormal形式_Click);
            // 
            // ヘッダなしInterleave形式
            // 
            this.ヘッダなしInterleave形式.Name = "ヘッダなしInterleave形式";
            this.ヘッダなしInterleave形式.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.ヘッダなしInterleave形式.Size = new System.Drawing.Size(301, 22);
            this.ヘッダなしInterleave形式.Text = "ヘッダなしInterleave形式";
            this.ヘッダなしInterleave形式.Click += new System.EventHandler(this.ヘッダなしInterleave形式_Click);
            // 
            // ヘッダつきInterleave形式
            // 
            this.ヘッダつきInterleave形式.Name = "ヘッダつきInterleave形式";
            this.ヘッダつきInterleave形式.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.I)));
            this.ヘッダつきInterleave形式.Size = new System.Drawing.Size(301, 22);
            this.ヘッダつきInterleave形式.Text = "ヘッダつきInterleave形式";
            this.ヘッダつきInterleave形式.Click += new System.EventHandler(this.ヘッダつきInterleave形式_Click);
            // 
            // 再読込
            // 
            this.再読込.Enabled = false;
            this.再読込.Name = "再読込";
            this.再読込.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.再読込.Size = new System.Drawing.Size(256, 22);
            this.再読込.Text = "再読込";
            this.再読込.Click += new System.EventHandler(this.再読込_Click);
            // 
            // 閉じる
            // 
            this.閉じる.Enabled = false;
            this.閉じる.Name = "閉じる";
            this.閉じる.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.閉じる.Size = new System.Drawing.Size(256, 22);
            this.閉じる.Text = "閉じる";
            this.閉じる.Click += new System.EventHandler(this.閉じる_Click);
            // 
            // 終了
            // 
            this.終了.Name = "終了";
            this.終了.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.X)));
            this.終了.Size = new System.Drawing.Size(256, 22);
            this.終了.Text = "終了";
            this.終了.Click += new System.EventHandler(this.終了_Click);
            // 
            // 設定
            // 
            this.設定.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rominfoiniの編集,
            this.rominfoiniの強制再読込});
            this.設定.Name = "設定";
            this.設定.Size = new System.Drawing.Size(44, 22);
            this.設定.Text = "設定";
            // 
            // rominfoiniの編集
            // 
            this.rominfoiniの編集.Name = "rominfoiniの編集";
            this.rominfoiniの編集.Size = new System.Drawing.Size(210, 22);
            this.rominfoiniの編集.Text = "rominfo.iniの編集";
            this.rominfoiniの編集.Click += new System.EventHandler(this.rominfoiniの編集_Click);
            // 
            // rominfoiniの強制再読込
            // 
            this.rominfoiniの強制再読込.Enabled = false;
            this.rominfoiniの強制再読込.Name = "rominfoiniの強制再読込";
            this.rominfoiniの強制再読込.Size = new System.Drawing.Size(210, 22);
            this.rominfoiniの強制再読込.Text = "rominfo.iniの強制再読込";
            this.rominfoiniの強制再読込.Click += new System.EventHandler(this.rominfoiniの強制再読込_Click);
            // 
            // MainPannel
            // 
            this.MainPannel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MainPannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPannel.Location = new System.Drawing.Point(0, 26);
            this.MainPannel.Name = "MainPannel";
            // 
            // MainPannel.Panel1
            // 
            this.MainPannel.Panel1.Controls.Add(this.BananaSetList);
            // 
            // MainPannel.Panel2
            // 
            this.MainPannel.Panel2.Controls.Add(this.EditPannel);
            this.MainPannel.Size = new System.Drawing.Size(664, 452);
            this.MainPannel.SplitterDistance = 159;
            this.MainPannel.TabIndex = 1;
            // 
            // BananaSetList
            // 
            this.BananaSetList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BananaSetList.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BananaSetList.FormattingEnabled = true;
            this.BananaSetList.ItemHeight = 12;
            this.BananaSetList.Location = new System.Drawing.Point(0, 0);
            this.BananaSetList.Name = "BananaSetList";
            this.BananaSetList.Size = new System.Drawing.Size(155, 448);
            this.BananaSetList.TabIndex = 0;
            this.BananaSetList.SelectedIndexChanged += new System.EventHandler(this.BananaSetList_SelectedIndexChanged);
            // 
            // EditPannel
            // 
            this.EditPannel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.EditPannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditPannel.Location = new System.Drawing.Point(0, 0);
            this.EditPannel.Name = "EditPannel";
            this.EditPannel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // EditPannel.Panel1
            // 
            this.EditPannel.Panel1.AutoScroll = true;
            this.EditPannel.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.EditPannel.Panel1.Controls.Add(this.label7);
            // 
            // EditPannel.Panel2
            // 
            this.EditPannel.Panel2.AutoScroll = true;
            this.EditPannel.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.EditPannel.Panel2.Controls.Add(this.BananaApply);
            this.EditPannel.Panel2.Controls.Add(this.バナナパターン情報);
            this.EditPannel.Panel2.Controls.Add(this.Apply);
            this.EditPannel.Panel2.Controls.Add(this.label5);
            this.EditPannel.Panel2.Controls.Add(this.label3);
            this.EditPannel.Panel2.Controls.Add(this.label1);
            this.EditPannel.Panel2.Controls.Add(this.CntH);
            this.EditPannel.Panel2.Controls.Add(this.iniSize);
            this.EditPannel.Panel2.Controls.Add(this.NameApply);
            this.EditPannel.Panel2.Controls.Add(this.Address);
            this.EditPannel.Panel2.Controls.Add(this.CntV);
            this.EditPannel.Panel2.Controls.Add(this.BSName);
            this.EditPannel.Panel2.Controls.Add(this.curSize);
            this.EditPannel.Panel2.Controls.Add(this.label6);
            this.EditPannel.Panel2.Controls.Add(this.label2);
            this.EditPannel.Panel2.Controls.Add(this.label4);
            this.EditPannel.Panel2.Enabled = false;
            this.EditPannel.Size = new System.Drawing.Size(501, 452);
            this.EditPannel.SplitterDistance = 307;
            this.EditPannel.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 12);
            this.label7.TabIndex = 33;
            this.label7.Text = "バナナ配置情報";
            // 
            // BananaApply
            // 
            this.BananaApply.Location = new System.Drawing.Point(267, 101);
            this.BananaApply.Name = "BananaApply";
            this.BananaApply.Size = new System.Drawing.Size(166, 23);
            this.BananaApply.TabIndex = 48;
            this.BananaApply.Text = "バナナ配置情報を書込み";
            this.BananaApply.UseVisualStyleBackColor = true;
            this.BananaApply.Click += new System.EventHandler(this.BananaApply_Click);
            // 
            // バナナパターン情報
            // 
            this.バナナパターン情報.AutoSize = true;
            this.バナナパターン情報.Location = new System.Drawing.Point(10, 10);
            this.バナナパターン情報.Name = "バナナパターン情報";
            this.バナナパターン情報.Size = new System.Drawing.Size(96, 12);
            this.バナナパターン情報.TabIndex = 33;
            this.バナナパターン情報.Text = "バナナパターン情報";
            // 
            // Apply
            // 
            this.Apply.Location = new System.Drawing.Point(186, 101);
            this.Apply.Name = "Apply";
            this.Apply.Size = new System.Drawing.Size(75, 23);
            this.Apply.TabIndex = 47;
            this.Apply.Text = "適用";
            this.Apply.UseVisualStyleBackColor = true;
            this.Apply.Click += new System.EventHandler(this.Apply_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(184, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 12);
            this.label5.TabIndex = 42;
            this.label5.Text = "元のサイズ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 12);
            this.label3.TabIndex = 38;
            this.label3.Text = "縦の本数";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 12);
            this.label1.TabIndex = 34;
            this.label1.Text = "パターン名";
            // 
            // CntH
            // 
            this.CntH.Location = new System.Drawing.Point(67, 53);
            this.CntH.Name = "CntH";
            this.CntH.Size = new System.Drawing.Size(111, 19);
            this.CntH.TabIndex = 37;
            this.CntH.TextChanged += new System.EventHandler(this.CntH_TextChanged);
            // 
            // iniSize
            // 
            this.iniSize.Enabled = false;
            this.iniSize.Location = new System.Drawing.Point(241, 53);
            this.iniSize.Name = "iniSize";
            this.iniSize.Size = new System.Drawing.Size(111, 19);
            this.iniSize.TabIndex = 43;
            // 
            // NameApply
            // 
            this.NameApply.Location = new System.Drawing.Point(358, 26);
            this.NameApply.Name = "NameApply";
            this.NameApply.Size = new System.Drawing.Size(75, 23);
            this.NameApply.TabIndex = 46;
            this.NameApply.Text = "適用";
            this.NameApply.UseVisualStyleBackColor = true;
            this.NameApply.Click += new System.EventHandler(this.NameApply_Click);
            // 
            // Address
            // 
            this.Address.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Address.Location = new System.Drawing.Point(67, 103);
            this.Address.Name = "Address";
            this.Address.Size = new System.Drawing.Size(111, 19);
            this.Address.TabIndex = 41;
            // 
            // CntV
            // 
            this.CntV.Location = new System.Drawing.Point(67, 78);
            this.CntV.Name = "CntV";
            this.CntV.Size = new System.Drawing.Size(111, 19);
            this.CntV.TabIndex = 39;
            this.CntV.TextChanged += new System.EventHandler(this.CntV_TextChanged);
            // 
            // BSName
            // 
            this.BSName.Location = new System.Drawing.Point(67, 28);
            this.BSName.Name = "BSName";
            this.BSName.Size = new System.Drawing.Size(285, 19);
            this.BSName.TabIndex = 35;
            // 
            // curSize
            // 
            this.curSize.Enabled = false;
            this.curSize.Location = new System.Drawing.Point(241, 78);
            this.curSize.Name = "curSize";
            this.curSize.Size = new System.Drawing.Size(111, 19);
            this.curSize.TabIndex = 45;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(184, 81);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 12);
            this.label6.TabIndex = 44;
            this.label6.Text = "今のサイズ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 12);
            this.label2.TabIndex = 36;
            this.label2.Text = "横の本数";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 40;
            this.label4.Text = "アドレス";
            // 
            // ROMopen
            // 
            this.ROMopen.Filter = "SNES ROM (*.smc , *.sfc)|*.smc;*.sfc|Bakup (*.bak , *.smcbak)|*.bak;*.smcbak|All|" +
                "*.*";
            this.ROMopen.FileOk += new System.ComponentModel.CancelEventHandler(this.ROMopen_FileOk);
            // 
            // ROMsave
            // 
            this.ROMsave.Filter = "SNES ROM|*.smc|Bakup|*.bak|All|*.*";
            this.ROMsave.FileOk += new System.ComponentModel.CancelEventHandler(this.ROMsave_FileOk);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 478);
            this.Controls.Add(this.MainPannel);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "SDK2バナナパターンエディタ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_Closing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.MainPannel.Panel1.ResumeLayout(false);
            this.MainPannel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainPannel)).EndInit();
            this.MainPannel.ResumeLayout(false);
            this.EditPannel.Panel1.ResumeLayout(false);
            this.EditPannel.Panel1.PerformLayout();
            this.EditPannel.Panel2.ResumeLayout(false);
            this.EditPannel.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EditPannel)).EndInit();
            this.EditPannel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		private System.ComponentModel.IContainer components;

		private MenuStrip menuStrip1;

		private ToolStripMenuItem ファイル;

		private ToolStripMenuItem 開く;

		private ToolStripMenuItem 上書き保存;

		private ToolStripMenuItem 名前をつけて保存;

		private ToolStripMenuItem 再読込;

		private ToolStripMenuItem 閉じる;

		private ToolStripMenuItem 終了;

		private ToolStripMenuItem 設定;

		private ToolStripMenuItem rominfoiniの編集;

		private ToolStripMenuItem rominfoiniの強制再読込;

		private OpenFileDialog ROMopen;

		private SaveFileDialog ROMsave;

		private ToolStripMenuItem フォーマットを指定して保存;

		private ToolStripMenuItem ヘッダなしNormal形式;

		private ToolStripMenuItem ヘッダつきNormal形式;

		private ToolStripMenuItem ヘッダなしInterleave形式;

		private ToolStripMenuItem ヘッダつきInterleave形式;

		private SplitContainer MainPannel;

		private ListBox BananaSetList;

		private SplitContainer EditPannel;

		private Label バナナパターン情報;

		private Label label1;

		private Label label2;

		private TextBox BSName;

		private Label label3;

		private TextBox CntV;

		private Label label4;

		private TextBox Address;

		private Label label5;

		private TextBox iniSize;

		private Label label6;

		private TextBox curSize;

		private Button Apply;

		private Button NameApply;

		private Label label7;

		private Button BananaApply;

		private TextBox CntH;
	}
}
