namespace CardTest
{
    partial class DeckEdit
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
            this.button_BattleStart = new System.Windows.Forms.Button();
            this.button_Stock = new System.Windows.Forms.Button();
            this.button_Delete = new System.Windows.Forms.Button();
            this.button_AllSelect = new System.Windows.Forms.Button();
            this.button_AllDeselect = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_BattleStart
            // 
            this.button_BattleStart.Location = new System.Drawing.Point(156, 13);
            this.button_BattleStart.Name = "button_BattleStart";
            this.button_BattleStart.Size = new System.Drawing.Size(75, 23);
            this.button_BattleStart.TabIndex = 0;
            this.button_BattleStart.Text = "BattleStart";
            this.button_BattleStart.UseVisualStyleBackColor = true;
            this.button_BattleStart.Click += new System.EventHandler(this.button_BattleStart_Click);
            // 
            // button_Stock
            // 
            this.button_Stock.Location = new System.Drawing.Point(311, 12);
            this.button_Stock.Name = "button_Stock";
            this.button_Stock.Size = new System.Drawing.Size(75, 23);
            this.button_Stock.TabIndex = 1;
            this.button_Stock.Text = "Stock";
            this.button_Stock.UseVisualStyleBackColor = true;
            this.button_Stock.Click += new System.EventHandler(this.button_Stock_Click);
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new System.Drawing.Point(392, 12);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(75, 23);
            this.button_Delete.TabIndex = 2;
            this.button_Delete.Text = "Delete";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // button_AllSelect
            // 
            this.button_AllSelect.Location = new System.Drawing.Point(542, 12);
            this.button_AllSelect.Name = "button_AllSelect";
            this.button_AllSelect.Size = new System.Drawing.Size(75, 23);
            this.button_AllSelect.TabIndex = 3;
            this.button_AllSelect.Text = "AllSelect";
            this.button_AllSelect.UseVisualStyleBackColor = true;
            this.button_AllSelect.Click += new System.EventHandler(this.button_AllSelect_Click);
            // 
            // button_AllDeselect
            // 
            this.button_AllDeselect.Location = new System.Drawing.Point(623, 12);
            this.button_AllDeselect.Name = "button_AllDeselect";
            this.button_AllDeselect.Size = new System.Drawing.Size(75, 23);
            this.button_AllDeselect.TabIndex = 4;
            this.button_AllDeselect.Text = "AllDeselect";
            this.button_AllDeselect.UseVisualStyleBackColor = true;
            this.button_AllDeselect.Click += new System.EventHandler(this.button_AllDeselect_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 24);
            this.label1.TabIndex = 5;
            this.label1.Text = "CardEdit";
            // 
            // DeckEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 529);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_AllDeselect);
            this.Controls.Add(this.button_AllSelect);
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.button_Stock);
            this.Controls.Add(this.button_BattleStart);
            this.Name = "DeckEdit";
            this.Text = "DeckEdit";
            this.Load += new System.EventHandler(this.DeckEdit_Load);
            this.ResizeEnd += new System.EventHandler(this.DeckEdit_ResizeEnd);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DeckEdit_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DeckEdit_MouseClick);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button button_BattleStart;
        private System.Windows.Forms.Button button_Stock;
        private System.Windows.Forms.Button button_Delete;
        private System.Windows.Forms.Button button_AllSelect;
        private System.Windows.Forms.Button button_AllDeselect;
        private System.Windows.Forms.Label label1;
    }
}
