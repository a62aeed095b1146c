namespace CardTest
{
    partial class DeckEdit_AddCard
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
            this.button_Add = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_Add
            // 
            this.button_Add.Location = new System.Drawing.Point(12, 12);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(75, 23);
            this.button_Add.TabIndex = 0;
            this.button_Add.Text = "Add";
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // DeckEdit_AddCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 450);
            this.Controls.Add(this.button_Add);
            this.Name = "DeckEdit_AddCard";
            this.Text = "DeckEdit_AddCard";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DeckEdit_AddCard_FormClosed);
            this.Load += new System.EventHandler(this.DeckEdit_AddCard_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DeckEdit_AddCard_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DeckEdit_AddCard_MouseClick);
            this.Resize += new System.EventHandler(this.DeckEdit_AddCard_Resize);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button button_Add;
    }
}
