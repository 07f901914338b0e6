namespace RoboSearchR
{
    partial class F_Delete
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lvItems = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnDeleteDP = new System.Windows.Forms.Button();
            this.dtPick = new System.Windows.Forms.DateTimePicker();
            this.lblDbCondition = new System.Windows.Forms.Label();
            this.btnDeleteLV = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblDelMessage = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblDBConditionHeader = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvItems
            // 
            this.lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvItems.FullRowSelect = true;
            this.lvItems.Location = new System.Drawing.Point(20, 18);
            this.lvItems.Name = "lvItems";
            this.lvItems.Size = new System.Drawing.Size(332, 258);
            this.lvItems.TabIndex = 1;
            this.lvItems.UseCompatibleStateImageBehavior = false;
            this.lvItems.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "日付";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "キーワード";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "検索カテゴリ";
            // 
            // btnDeleteDP
            // 
            this.btnDeleteDP.Location = new System.Drawing.Point(315, 25);
            this.btnDeleteDP.Name = "btnDeleteDP";
            this.btnDeleteDP.Size = new System.Drawing.Size(47, 19);
            this.btnDeleteDP.TabIndex = 2;
            this.btnDeleteDP.Text = "削除";
            this.btnDeleteDP.UseVisualStyleBackColor = true;
            this.btnDeleteDP.Click += new System.EventHandler(this.btnDeleteDP_Click);
            // 
            // dtPick
            // 
            this.dtPick.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPick.Location = new System.Drawing.Point(20, 23);
            this.dtPick.Name = "dtPick";
            this.dtPick.Size = new System.Drawing.Size(159, 19);
            this.dtPick.TabIndex = 1;
            // 
            // lblDbCondition
            // 
            this.lblDbCondition.AutoSize = true;
            this.lblDbCondition.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDbCondition.Location = new System.Drawing.Point(127, 407);
            this.lblDbCondition.Name = "lblDbCondition";
            this.lblDbCondition.Size = new System.Drawing.Size(28, 13);
            this.lblDbCondition.TabIndex = 4;
            this.lblDbCondition.Text = "###";
            // 
            // btnDeleteLV
            // 
            this.btnDeleteLV.Location = new System.Drawing.Point(290, 282);
            this.btnDeleteLV.Name = "btnDeleteLV";
            this.btnDeleteLV.Size = new System.Drawing.Size(62, 19);
            this.btnDeleteLV.TabIndex = 2;
            this.btnDeleteLV.Text = "削除";
            this.btnDeleteLV.UseVisualStyleBackColor = true;
            this.btnDeleteLV.Click += new System.EventHandler(this.btnDeleteLV_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblDelMessage);
            this.groupBox1.Controls.Add(this.dtPick);
            this.groupBox1.Controls.Add(this.btnDeleteDP);
            this.groupBox1.Location = new System.Drawing.Point(14, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(371, 60);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "一括削除";
            // 
            // lblDelMessage
            // 
            this.lblDelMessage.AutoSize = true;
            this.lblDelMessage.Location = new System.Drawing.Point(185, 28);
            this.lblDelMessage.Name = "lblDelMessage";
            this.lblDelMessage.Size = new System.Drawing.Size(124, 12);
            this.lblDelMessage.TabIndex = 7;
            this.lblDelMessage.Text = "より前のデータを削除する";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lvItems);
            this.groupBox2.Controls.Add(this.btnDeleteLV);
            this.groupBox2.Location = new System.Drawing.Point(14, 90);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(371, 311);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "日時を選択して削除";
            // 
            // lblDBConditionHeader
            // 
            this.lblDBConditionHeader.AutoSize = true;
            this.lblDBConditionHeader.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDBConditionHeader.Location = new System.Drawing.Point(12, 407);
            this.lblDBConditionHeader.Name = "lblDBConditionHeader";
            this.lblDBConditionHeader.Size = new System.Drawing.Size(116, 13);
            this.lblDBConditionHeader.TabIndex = 7;
            this.lblDBConditionHeader.Text = "■現在の使用状況：";
            // 
            // F_Delete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 431);
            this.Controls.Add(this.lblDBConditionHeader);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblDbCondition);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Delete";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "データ削除";
            this.Shown += new System.EventHandler(this.F_Delete_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvItems;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button btnDeleteDP;
        private System.Windows.Forms.DateTimePicker dtPick;
        private System.Windows.Forms.Label lblDbCondition;
        private System.Windows.Forms.Button btnDeleteLV;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblDelMessage;
        private System.Windows.Forms.Label lblDBConditionHeader;
    }
}
