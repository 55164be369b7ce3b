namespace Meltator
{
    partial class DefaultViewInstructions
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
            this.lblMsg = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblMsgLine2 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblMsgLine3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("Calibri", 8.75F);
            this.lblMsg.ForeColor = System.Drawing.Color.Black;
            this.lblMsg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMsg.Location = new System.Drawing.Point(25, 7);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(603, 29);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = "lblMsg";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::Meltator.Properties.Resources.star_48;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(4, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(13, 13);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::Meltator.Properties.Resources.star_48;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(4, 39);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(13, 13);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // lblMsgLine2
            // 
            this.lblMsgLine2.Font = new System.Drawing.Font("Calibri", 8.75F);
            this.lblMsgLine2.ForeColor = System.Drawing.Color.Black;
            this.lblMsgLine2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMsgLine2.Location = new System.Drawing.Point(25, 40);
            this.lblMsgLine2.Name = "lblMsgLine2";
            this.lblMsgLine2.Size = new System.Drawing.Size(603, 17);
            this.lblMsgLine2.TabIndex = 2;
            this.lblMsgLine2.Text = "lblMsgLine2";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::Meltator.Properties.Resources.star_48;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Location = new System.Drawing.Point(4, 59);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(13, 13);
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            // 
            // lblMsgLine3
            // 
            this.lblMsgLine3.Font = new System.Drawing.Font("Calibri", 8.75F);
            this.lblMsgLine3.ForeColor = System.Drawing.Color.Black;
            this.lblMsgLine3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMsgLine3.Location = new System.Drawing.Point(25, 60);
            this.lblMsgLine3.Name = "lblMsgLine3";
            this.lblMsgLine3.Size = new System.Drawing.Size(603, 17);
            this.lblMsgLine3.TabIndex = 4;
            this.lblMsgLine3.Text = "lblMsgLine3";
            // 
            // DefaultViewInstructions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.lblMsgLine3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lblMsgLine2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblMsg);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DefaultViewInstructions";
            this.Size = new System.Drawing.Size(654, 130);
            this.Load += new System.EventHandler(this.DefaultViewInstructions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblMsgLine2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblMsgLine3;
    }
}
