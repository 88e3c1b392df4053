namespace BRAREVAN.UIComponents
{
    partial class MessageView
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
            this.leftBtn = new MVPControls.MTextButton();
            this.rightBtn = new MVPControls.MTextButton();
            this.message = new MVPControls.MLabel();
            this.closeBtn = new MVPControls.MTextButton();
            this.button_panel = new System.Windows.Forms.Panel();
            this.button_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // leftBtn
            // 
            this.leftBtn.CustomFontName = "SourceHanSansCN_Normal";
            this.leftBtn.DisableImage = global::VelleRix.Properties.Resources.btn_yellow_dis;
            this.leftBtn.DownImage = global::VelleRix.Properties.Resources.btn_yellow_dwn;
            this.leftBtn.Enable = true;
            this.leftBtn.Font = new System.Drawing.Font("Source Han Sans CN Normal", 13F);
            this.leftBtn.ForeColor = System.Drawing.Color.White;
            this.leftBtn.Location = new System.Drawing.Point(98, 0);
            this.leftBtn.Name = "leftBtn";
            this.leftBtn.NormalImage = global::VelleRix.Properties.Resources.btn_yellow_nml;
            this.leftBtn.OverrideImage = global::VelleRix.Properties.Resources.btn_yewllo_ovr;
            this.leftBtn.Size = new System.Drawing.Size(112, 32);
            this.leftBtn.Status = MVPControls.ButtonStatus.Normal;
            this.leftBtn.TabIndex = 0;
            this.leftBtn.Text = "继续下载";
            this.leftBtn.UseFontType = MVPControls.FontType.CustomFont;
            this.leftBtn.UseVisualStyleBackColor = true;
            this.leftBtn.Click += new System.EventHandler(this.leftBtn_Click);
            // 
            // rightBtn
            // 
            this.rightBtn.CustomFontName = "SourceHanSansCN_Normal";
            this.rightBtn.DisableImage = global::VelleRix.Properties.Resources.btn_blue_4_dis;
            this.rightBtn.DownImage = global::VelleRix.Properties.Resources.btn_blue_4_dwn;
            this.rightBtn.Enable = true;
            this.rightBtn.Font = new System.Drawing.Font("Source Han Sans CN Normal", 13F);
            this.rightBtn.ForeColor = System.Drawing.Color.White;
            this.rightBtn.Location = new System.Drawing.Point(187, 0);
            this.rightBtn.Name = "rightBtn";
            this.rightBtn.NormalImage = global::VelleRix.Properties.Resources.btn_blue_4_nml;
            this.rightBtn.OverrideImage = global::VelleRix.Properties.Resources.btn_blue_4_ovr;
            this.rightBtn.Size = new System.Drawing.Size(112, 32);
            this.rightBtn.Status = MVPControls.ButtonStatus.Normal;
            this.rightBtn.TabIndex = 1;
            this.rightBtn.Text = "确定";
            this.rightBtn.UseFontType = MVPControls.FontType.CustomFont;
            this.rightBtn.UseVisualStyleBackColor = true;
            this.rightBtn.Click += new System.EventHandler(this.rightBtn_Click);
            // 
            // message
            // 
            this.message.BackColor = System.Drawing.Color.Transparent;
            this.message.CustomFontName = "SourceHanSansCN_Normal";
            this.message.Font = new System.Drawing.Font("Source Han Sans CN Normal", 13F);
            this.message.ForeColor = System.Drawing.Color.FromArgb(78, 94, 128);
            this.message.Location = new System.Drawing.Point(3, 36);
            this.message.Name = "message";
            this.message.Size = new System.Drawing.Size(377, 164);
            this.message.TabIndex = 2;
            this.message.Text = "你确定中断下载吗?";
            this.message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.message.UseFontType = MVPControls.FontType.CustomFont;
            // 
            // closeBtn
            // 
            this.closeBtn.CustomFontName = "";
            this.closeBtn.DisableImage = global::VelleRix.Properties.Resources.btn_light_close_dis;
            this.closeBtn.DownImage = global::VelleRix.Properties.Resources.btn_light_close_dwn;
            this.closeBtn.Enable = true;
            this.closeBtn.Location = new System.Drawing.Point(353, 2);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.NormalImage = global::VelleRix.Properties.Resources.btn_light_close_nml;
            this.closeBtn.OverrideImage = global::VelleRix.Properties.Resources.btn_light_close_ovr;
            this.closeBtn.Size = new System.Drawing.Size(27, 27);
            this.closeBtn.Status = MVPControls.ButtonStatus.Normal;
            this.closeBtn.TabIndex = 3;
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // button_panel
            // 
            this.button_panel.BackColor = System.Drawing.Color.Transparent;
            this.button_panel.Controls.Add(this.leftBtn);
            this.button_panel.Controls.Add(this.rightBtn);
            this.button_panel.Location = new System.Drawing.Point(40, 203);
            this.button_panel.Name = "button_panel";
            this.button_panel.Size = new System.Drawing.Size(302, 32);
            this.button_panel.TabIndex = 4;
            // 
            // MessageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::VelleRix.Properties.Resources.bg_messageview;
            this.ClientSize = new System.Drawing.Size(382, 256);
            this.Controls.Add(this.button_panel);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.message);
            this.Name = "MessageView";
            this.Text = "MessageView";
            this.button_panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private MVPControls.MTextButton leftBtn;
        private MVPControls.MTextButton rightBtn;
        private MVPControls.MLabel message;
        private MVPControls.MTextButton closeBtn;
        private System.Windows.Forms.Panel button_panel;
    }
}
