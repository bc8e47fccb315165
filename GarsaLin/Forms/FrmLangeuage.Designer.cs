namespace GarsaLin.Forms
{
    partial class FrmLangeuage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvlangeuage = new VALVAFEN.Comm.DataGridViewEx();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Key = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcChinese = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcEnglish = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kbOK = new System.Windows.Forms.Button();
            this.kbCancel = new System.Windows.Forms.Button();
            this.cmbtitle = new System.Windows.Forms.ComboBox();
            this.lbltitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvlangeuage)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFormText
            // 
            this.lblFormText.Size = new System.Drawing.Size(92, 17);
            this.lblFormText.Text = "系统语言维护";
            // 
            // dgvlangeuage
            // 
            this.dgvlangeuage.AllowUserToAddRows = false;
            this.dgvlangeuage.AllowUserToDeleteRows = false;
            this.dgvlangeuage.AllowUserToOrderColumns = true;
            this.dgvlangeuage.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvlangeuage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvlangeuage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.Key,
            this.dcChinese,
            this.dcEnglish});
            this.dgvlangeuage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvlangeuage.FileName = null;
            this.dgvlangeuage.KeyFieldName = null;
            this.dgvlangeuage.Langeuage = "lang-zh";
            this.dgvlangeuage.Location = new System.Drawing.Point(3, 16);
            this.dgvlangeuage.Name = "dgvlangeuage";
            this.dgvlangeuage.PagerSize = 0;
            this.dgvlangeuage.ShowCheckBox = false;
            this.dgvlangeuage.ShowRowPost = true;
            this.dgvlangeuage.Size = new System.Drawing.Size(767, 360);
            this.dgvlangeuage.TabIndex = 9;
            // 
            // id
            // 
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // Key
            // 
            this.Key.DataPropertyName = "Key";
            this.Key.HeaderText = "Key";
            this.Key.Name = "Key";
            this.Key.ReadOnly = true;
            this.Key.Visible = false;
            // 
            // dcChinese
            // 
            this.dcChinese.DataPropertyName = "Chinese";
            this.dcChinese.HeaderText = "Chinsese";
            this.dcChinese.Name = "dcChinese";
            this.dcChinese.Width = 130;
            // 
            // dcEnglish
            // 
            this.dcEnglish.DataPropertyName = "English";
            this.dcEnglish.HeaderText = "English";
            this.dcEnglish.Name = "dcEnglish";
            this.dcEnglish.Width = 230;
            // 
            // kbOK
            // 
            this.kbOK.BackColor = System.Drawing.Color.Transparent;
            this.kbOK.BackgroundImage = GarsaLin.Properties.Resources.button;
            this.kbOK.FlatAppearance.BorderSize = 0;
            this.kbOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbOK.ForeColor = System.Drawing.Color.White;
            this.kbOK.Location = new System.Drawing.Point(578, 450);
            this.kbOK.Name = "kbOK";
            this.kbOK.Size = new System.Drawing.Size(99, 37);
            this.kbOK.TabIndex = 10;
            this.kbOK.Text = "确定";
            this.kbOK.UseVisualStyleBackColor = false;
            this.kbOK.Click += new System.EventHandler(this.kbOK_Click);
            // 
            // kbCancel
            // 
            this.kbCancel.BackColor = System.Drawing.Color.Transparent;
            this.kbCancel.BackgroundImage = GarsaLin.Properties.Resources.button;
            this.kbCancel.FlatAppearance.BorderSize = 0;
            this.kbCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.kbCancel.ForeColor = System.Drawing.Color.White;
            this.kbCancel.Location = new System.Drawing.Point(683, 450);
            this.kbCancel.Name = "kbCancel";
            this.kbCancel.Size = new System.Drawing.Size(99, 37);
            this.kbCancel.TabIndex = 11;
            this.kbCancel.Text = "取消";
            this.kbCancel.UseVisualStyleBackColor = false;
            this.kbCancel.Click += new System.EventHandler(this.kbCancel_Click);
            // 
            // cmbtitle
            // 
            this.cmbtitle.BackColor = System.Drawing.SystemColors.Control;
            this.cmbtitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbtitle.DropDownWidth = 200;
            this.cmbtitle.FormattingEnabled = true;
            this.cmbtitle.Location = new System.Drawing.Point(80, 36);
            this.cmbtitle.Name = "cmbtitle";
            this.cmbtitle.Size = new System.Drawing.Size(179, 21);
            this.cmbtitle.TabIndex = 18;
            this.cmbtitle.SelectedIndexChanged += new System.EventHandler(this.cmbtitle_SelectedIndexChanged);
            // 
            // lbltitle
            // 
            this.lbltitle.Location = new System.Drawing.Point(20, 36);
            this.lbltitle.Name = "lbltitle";
            this.lbltitle.Size = new System.Drawing.Size(54, 22);
            this.lbltitle.TabIndex = 19;
            this.lbltitle.Text = "窗体";
            this.lbltitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvlangeuage);
            this.groupBox1.Location = new System.Drawing.Point(15, 63);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(773, 379);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            // 
            // FrmLangeuage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbltitle);
            this.Controls.Add(this.cmbtitle);
            this.Controls.Add(this.kbCancel);
            this.Controls.Add(this.kbOK);
            this.Name = "FrmLangeuage";
            this.Load += new System.EventHandler(this.FrmLangeuage_Load);
            this.Controls.SetChildIndex(this.kbOK, 0);
            this.Controls.SetChildIndex(this.kbCancel, 0);
            this.Controls.SetChildIndex(this.cmbtitle, 0);
            this.Controls.SetChildIndex(this.lbltitle, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvlangeuage)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private VALVAFEN.Comm.DataGridViewEx dgvlangeuage;
        public System.Windows.Forms.Button kbOK;
        public System.Windows.Forms.Button kbCancel;
        private System.Windows.Forms.ComboBox cmbtitle;
        private System.Windows.Forms.Label lbltitle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Key;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcChinese;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcEnglish;
    }
}
