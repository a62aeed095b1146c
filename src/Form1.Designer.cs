namespace CardTest
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.button_NextTurn = new System.Windows.Forms.Button();
            this.button_EnemyAction = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_NextTurn
            // 
            this.button_NextTurn.Location = new System.Drawing.Point(623, 291);
            this.button_NextTurn.Name = "button_NextTurn";
            this.button_NextTurn.Size = new System.Drawing.Size(97, 23);
            this.button_NextTurn.TabIndex = 0;
            this.button_NextTurn.Text = "NextTurn";
            this.button_NextTurn.UseVisualStyleBackColor = true;
            this.button_NextTurn.Click += new System.EventHandler(this.button_NextTurn_Click);
            // 
            // button_EnemyAction
            // 
            this.button_EnemyAction.Enabled = false;
            this.button_EnemyAction.Location = new System.Drawing.Point(623, 262);
            this.button_EnemyAction.Name = "button_EnemyAction";
            this.button_EnemyAction.Size = new System.Drawing.Size(97, 23);
            this.button_EnemyAction.TabIndex = 1;
            this.button_EnemyAction.Text = "EnemyAction";
            this.button_EnemyAction.UseVisualStyleBackColor = true;
            this.button_EnemyAction.Click += new System.EventHandler(this.button_EnemyAction_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(952, 615);
            this.Controls.Add(this.button_EnemyAction);
            this.Controls.Add(this.button_NextTurn);
            this.Name = "Form1";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseClick);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_NextTurn;
        private System.Windows.Forms.Button button_EnemyAction;
    }
}
