/*
 * Animates a triangular pulse moving left along a spring (x > 0) into a rope joined to it at x = 0
 * (x < 0), where waves travel r times as fast, and draws the reflected and transmitted pulses.
 * Load fixes the world range and the start time. The start button and the timer advance the shared
 * time t, and every Refresh repaints the picture box from t, r and disp alone, so no frame depends
 * on the one before. Choosing a speed in the list sets r, clicking the list resets the run, and
 * the display menu chooses which curves DrawWave draws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Reflection2
{
    public partial class Form1 : Form
    {
        //ばねの端からの反射を表す
        float xmin, xmax, ymin, ymax, scl;
        /// <summary>
        /// t is reset to this value, and the paint code draws the width marker only while t equals
        /// it exactly.
        /// </summary>
        float initt;                    //初期条件時刻
        /// <summary>
        /// 1 shows the displacement only, 2 the component waves only, 3 both; set by the display
        /// menu.
        /// </summary>
        int disp = 1;                    //表示状態
        /// <summary>
        /// 0 means ready to start, 1 running or paused, 2 finished; buttonExe_Click acts on this
        /// value.
        /// </summary>
        int status;                     //アニメーションの状態
        /// <summary>
        /// c is the wave speed on the spring; r is how many times faster a wave runs on the rope,
        /// so distances on the rope side are scaled by r.
        /// </summary>
        float c = 1.0F; float r = 1.0F; //定数
        /// <summary>
        /// a is half the pulse base and d its peak height, both in world units.
        /// </summary>
        float a = 10.0F, d = 10.0F;      //パルス形状に関する定数
        float t = 0.0F, dt = 0.1F;        //計算時刻に関する変数
        /// <summary>
        /// Widths are in world units, so lines thicken as the window and the paint scale grow.
        /// </summary>
        float springW = 0.8F;           //ばね式の線幅
        float ropeW = 0.4F;             //ひも式の線幅

        //メインフォーム
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            // With a = 10 the world spans -40 to 40: rope on the left of 0, spring on the right.
            xmin = -4.0F * a; xmax = 4.0F * a;
            // At initt, c*t = -a/2, so the leading foot of the incident pulse starts at x = a/2 =
            // 5, just right of the joint.
            initt = -0.5F * a / c;
            // Starts in the ready state with equal speeds (r = 1), the case in which nothing is
            // reflected.
            t = initt; status = 0; r = 1; comboBox1.Text = "1";
        }

        //メニュー[表示]の処理
        private void MenuItemDisp_Click(object sender, System.EventArgs e)
        {
            //カレントチェック
            MenuItemDisp1.Checked = false;
            MenuItemDisp2.Checked = false;
            MenuItemDisp3.Checked = false;
            //チェックオン
            if (((ToolStripMenuItem)sender).Name == "MenuItemDisp1")
            {
                disp = 1;
                MenuItemDisp1.Checked = true;
            }
            else if (((ToolStripMenuItem)sender).Name == "MenuItemDisp2")
            {
                disp = 2;
                MenuItemDisp2.Checked = true;
            }
            else
            {
                // Any sender other than the first two items falls through to the show-all mode.
                disp = 3;
                MenuItemDisp3.Checked = true;
            }
            // Repaints so the new mode shows even while the timer is stopped.
            Refresh();
        }


        //メニュー[終了]の処理
        private void MenuItemEnd_Click(object sender, System.EventArgs e)
        {
            //アプリケーション終了
            Close();
        }

        /// <summary>
        /// Stops the timer, returns t to initt and re-enables the start button, which
        /// timerAnim_Tick disables at the end of a run.
        /// </summary>
        private void buttonInit_Click(object sender, System.EventArgs e)
        {
            status = 0; buttonExe.Text = "スタート"; buttonExe.Enabled = true;
            t = initt; timerAnim.Enabled = false; Refresh();
        }

        private void buttonExe_Click(object sender, System.EventArgs e)
        {
            // Status 0 starts a fresh run from initt, status 1 toggles pause and resume, and
            // status 2 does nothing.
            if (status == 0)
            { status = 1; buttonExe.Text = "停止"; buttonExe.Enabled = true; t = initt; timerAnim.Enabled = true; }
            else if (status == 1)
            {
                timerAnim.Enabled = !timerAnim.Enabled;
                if (timerAnim.Enabled == true) buttonExe.Text = "停止"; else buttonExe.Text = "再開";
            }
        }

        private void timerAnim_Tick(object sender, System.EventArgs e)
        {
            // Each tick adds dt = 0.1, so with c = 1 a run from ct = -5 to ct = xmax = 40 takes
            // about 450 ticks; after that the run is finished and only a reset can restart it.
            t += dt;
            if (c * t >= xmax) { status = 2; timerAnim.Enabled = false; buttonExe.Enabled = false; }
            Refresh();
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics; g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Maps world units to pixels so the 80-unit x range fills the box width; for example,
            // 666 px gives 8.325 px per unit.
            scl = g.VisibleClipBounds.Width / (xmax - xmin);
            ymax = g.VisibleClipBounds.Height * 0.5F / scl; ymin = -ymax;
            // The y range starts symmetric, then both ends drop by 10 units, which puts the axis
            // 10 units below the middle of the box and leaves room above it for the upward pulse
            // of height d = 10.
            ymax -= 10; ymin -= 10;
            g.ScaleTransform(scl, scl);
            // After both transforms, drawing uses world units, with (xmin, ymin) at the top-left
            // corner.
            g.TranslateTransform(-xmin, -ymin);
            //背景
            g.Clear(Color.White);
            // Shades the rope side, x < 0.
            g.FillRectangle(Brushes.LightCyan, xmin, ymin, -xmin, ymax - ymin);
            // A pen of width 0 draws one pixel wide whatever the scale.
            Pen aPen = new Pen(Color.Gray, 0.0F);//x軸とy軸
            g.DrawLine(aPen, xmin, 0.0F, xmax, 0.0F);
            g.DrawLine(aPen, 0.0F, ymin, 0.0F, ymax);
            float x;
            Font aft; //a対応
            if (t == initt)
            {
                // x = a/2 is the leading foot of the incident pulse; the bar from there to x + a,
                // with small end ticks, marks the length a at height d/4.
                x = -c * initt;
                g.DrawLine(aPen, x, d * 0.25F, x + a, d * 0.25F);
                g.DrawLine(aPen, x, d * 9.0F / 40.0F, x, d * 11.0F / 40.0F);
                g.DrawLine(aPen, x + a, d * 9.0F / 40.0F, x + a, d * 11.0F / 40.0F);
                aft = new Font("Times New Roman", 2.0F, FontStyle.Italic); g.DrawString("a", aft, Brushes.Gray, x + 2.0F * a / 5.0F, d * 0.25F);
            }
            //波動
            DrawWave(g);
        }

        //波動（入射，反射，透過）の描画
        private void DrawWave(Graphics g)
        {
            // ct is how far the incident front has moved past the joint and is negative before it
            // arrives; the incident pulse spans -ct to 2a - ct, with its peak at a - ct drawn at
            // -d because screen y grows downward.
            float ct = c * t; //現在の波動の進行距離
            Pen bPen = new Pen(Color.Blue, 0.0F); bPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            //進行波・後退波の描画
            if (disp > 1)
            {
                // Each component wave is drawn across the whole width: blue is the incident wave;
                // red is the reflected wave, moving right with height (r-1)/(r+1)*d; green dashed
                // is the transmitted wave, moving r times as fast and so stretched by r, with
                // height 2r/(r+1)*d. For example, r = 3 gives a reflected peak of d/2 and a
                // transmitted peak of 1.5d.
                PointF[] aP = new PointF[5];
                aP[0] = new PointF(xmin - 1.0F, 0.0F);
                aP[1] = new PointF(-ct, 0.0F);
                aP[2] = new PointF(a - ct, -d);
                aP[3] = new PointF(2.0F * a - ct, 0.0F);
                aP[4] = new PointF(xmax + 1.0F, 0.0F);
                bPen.Color = Color.Blue; g.DrawLines(bPen, aP);
                aP[0] = new PointF(xmin - 1.0F, 0.0F);
                aP[1] = new PointF(-2.0F * a + ct, 0.0F);
                aP[2] = new PointF(-a + ct, -(r - 1.0F) / (r + 1.0F) * d);
                aP[3] = new PointF(ct, 0.0F);
                aP[4] = new PointF(xmax + 1.0F, 0.0F);
                bPen.Color = Color.Red; g.DrawLines(bPen, aP);
                aP[0] = new PointF(xmin - 1.0F, 0.0F);
                aP[1] = new PointF(-r * ct, 0.0F);
                aP[2] = new PointF(r * (a - ct), -2.0F * r / (r + 1.0F) * d);
                aP[3] = new PointF(r * (2.0F * a - ct), 0.0F);
                aP[4] = new PointF(xmax + 1.0F, 0.0F);
                bPen.Color = Color.Green;
                bPen.DashPattern = new float[] { 5, 3 };
                g.DrawLines(bPen, aP);
            }
            //変位の描画
            if (disp == 1 || disp == 3)
            {
                // Rope polyline: flat from the far left to the transmitted front at -r*ct; later
                // points are filled in per case.
                PointF[] aP = new PointF[4];//ひもの部分
                aP[0] = new PointF(xmin - 1.0F, 0.0F);
                aP[1] = new PointF(-r * ct, 0.0F);
                aP[2] = new PointF(-r * ct, 0.0F);
                // The pen is shared with the component waves, so the dash pattern set for the
                // green curve has to be cleared here.
                bPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                bPen.Width = springW; bPen.Color = Color.Gray;
                bPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
                bPen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                bPen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                // Before arrival the whole pulse lies on the spring and the rope stays flat.
                if (ct < 0.0F) //パルスが境界到達前
                {
                    PointF[] aP1 = new PointF[5];
                    aP1[0] = new PointF(0.0F, 0.0F);
                    aP1[1] = new PointF(-ct, 0.0F);
                    aP1[2] = new PointF(a - ct, -d);
                    aP1[3] = new PointF(2.0F * a - ct, 0.0F);
                    aP1[4] = new PointF(xmax + 1.0F, 0.0F);
                    g.DrawLines(bPen, aP1);
                    // The spring is drawn first with springW, then the pen narrows to ropeW for
                    // the rope, which meets the spring at aP1[0].
                    bPen.Width = ropeW; g.DrawLine(bPen, aP[0], aP1[0]);
                }
                else if (ct < a / 2.0F) //パルスが境界から外に出たところ
                {
                    // For 0 ≤ ct < a/2 the joint height is 2r/(r+1) times the incident value
                    // d*ct/a, and at x = ct, the reflected front, the shape is the incident rise
                    // alone, 2d*ct/a.
                    PointF[] aP1 = new PointF[5];
                    aP1[0] = new PointF(0.0F, -2.0F * d * r / (a * (r + 1.0F)) * ct);
                    aP1[1] = new PointF(ct, -2.0F * d / a * ct);
                    aP1[2] = new PointF(a - ct, -d);
                    aP1[3] = new PointF(2.0F * a - ct, 0.0F);
                    aP1[4] = new PointF(xmax + 1.0F, 0.0F);
                    g.DrawLines(bPen, aP1);
                    aP[3] = aP1[0]; bPen.Width = ropeW; g.DrawLines(bPen, aP);
                }
                else if (ct < a)
                {
                    // For a/2 ≤ ct < a the reflected front has passed the incident peak, so the
                    // peak at a - ct is raised by the reflected rise and x = ct lies on the
                    // incident fall.
                    PointF[] aP1 = new PointF[5];
                    aP1[0] = new PointF(0.0F, -2.0F * d * r / (a * (r + 1.0F)) * ct);
                    aP1[1] = new PointF(a - ct, -d - (r - 1.0F) * d / ((r + 1.0F) * a) * (2.0F * ct - a));
                    aP1[2] = new PointF(ct, -2.0F * d / a * (a - ct));
                    aP1[3] = new PointF(2.0F * a - ct, 0.0F);
                    aP1[4] = new PointF(xmax + 1.0F, 0.0F);
                    g.DrawLines(bPen, aP1);
                    aP[3] = aP1[0]; bPen.Width = ropeW; g.DrawLines(bPen, aP);
                }
                else if (ct < 3.0F * a / 2.0F)
                {
                    // For a ≤ ct < 3a/2 the incident peak has crossed the joint, so the rope gets
                    // the transmitted peak at r*(a - ct) and the joint height falls with 2a - ct.
                    PointF[] aP1 = new PointF[5];
                    aP1[0] = new PointF(0.0F, -2.0F * d * r / (a * (r + 1.0F)) * (2.0F * a - ct));
                    aP1[1] = new PointF(ct - a, -(r - 1.0F) * d / (r + 1.0F) - d / a * (3.0F * a - 2.0F * ct));
                    aP1[2] = new PointF(2.0F * a - ct, -2.0F * (r - 1.0F) * d / ((r + 1.0F) * a) * (ct - a));
                    aP1[3] = new PointF(ct, 0.0F);
                    aP1[4] = new PointF(xmax + 1.0F, 0.0F);
                    g.DrawLines(bPen, aP1);
                    aP[2] = new PointF(r * (a - ct), -2.0F * r * d / (r + 1.0F)); aP[3] = aP1[0];
                    bPen.Width = ropeW; g.DrawLines(bPen, aP);
                }
                else if (ct < 2.0F * a)
                {
                    // For 3a/2 ≤ ct < 2a the reflected peak at ct - a lies clear of the incident
                    // tail at 2a - ct.
                    PointF[] aP1 = new PointF[5];
                    aP1[0] = new PointF(0.0F, -2.0F * d * r / (a * (r + 1.0F)) * (2.0F * a - ct));
                    aP1[1] = new PointF(2.0F * a - ct, -2.0F * (r - 1.0F) * d / ((r + 1.0F) * a) * (2.0F * a - ct));
                    aP1[2] = new PointF(ct - a, -(r - 1.0F) * d / (r + 1.0F));
                    aP1[3] = new PointF(ct, 0.0F);
                    aP1[4] = new PointF(xmax + 1.0F, 0.0F);
                    g.DrawLines(bPen, aP1);
                    aP[2] = new PointF(r * (a - ct), -2.0F * r * d / (r + 1.0F)); aP[3] = aP1[0];
                    bPen.Width = ropeW; g.DrawLines(bPen, aP);
                }
                else
                {
                    // From ct = 2a the incident pulse has fully crossed: the spring shows only the
                    // reflected pulse on ct-2a..ct, and the rope the whole transmitted pulse; with
                    // r = 1 the reflected peak is 0.
                    PointF[] aP1 = new PointF[5];
                    aP1[0] = new PointF(0.0F, 0.0F);
                    aP1[1] = new PointF(ct - 2.0F * a, 0.0F);
                    aP1[2] = new PointF(ct - a, -(r - 1.0F) * d / (r + 1.0F));
                    aP1[3] = new PointF(ct, 0.0F);
                    aP1[4] = new PointF(xmax + 1.0F, 0.0F);
                    g.DrawLines(bPen, aP1);

                    PointF[] aP2 = new PointF[5];
                    aP2[0] = new PointF(xmin - 1.0F, 0.0F);
                    aP2[1] = new PointF(-r * ct, 0.0F);
                    aP2[2] = new PointF(r * (a - ct), -2.0F * r * d / (r + 1.0F));
                    aP2[3] = new PointF(-r * (ct - 2.0F * a), 0.0F); aP2[4] = new PointF(0.0F, 0.0F);
                    bPen.Width = ropeW; g.DrawLines(bPen, aP2);
                }
            }
        }



        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list text is parsed with the current culture; every item is a whole number.
            r = Convert.ToSingle(comboBox1.Text);
            Refresh();
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // Repaints because the scale depends on the size of the box.
            Refresh();

        }

        private void ヘルプToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("ばねの片端にひもを結び付け，そこでの波の反射を観察します。\r\nばね側から三角パルス波が入射してきたときの様子を示します。\r\nひもは左側に無限に長いものとしています。\r\n\r\nひもの線密度が小さければ，ひもを伝わる横波の速さは大きくなります。ひもを伝わる波の速さを，ドロップダウンリストで選びます。\r\n\r\nひもとばねの線密度が同じなら，パルスは反射せずに通過します。\r\n\r\nひもの線密度が十分に小さければ，自由端に近い反射が起こります。","説明",MessageBoxButtons.OK,MessageBoxIcon.Information);
        }

        private void comboBox1_Click(object sender, EventArgs e)
        {
            // Clicking the list returns the run to the ready state, as the init button does,
            // before a new r is chosen.
            status = 0; buttonExe.Text = "スタート"; buttonExe.Enabled = true;
            t = initt; timerAnim.Enabled = false; Refresh();
        }

    }
}
