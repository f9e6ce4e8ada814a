/*
 * Runs a jump-and-dodge game on the form: timer1 moves the black dino label up while Space is held
 * and back to the floor otherwise, timer2 adds a green cactus label once a second and starts
 * timer3, and timer3 scrolls every cactus left, drops ones the dino has passed and stops all
 * timers on contact. The cacti array and the static j counter are shared by cactus() and timer3
 * and must stay equal in length.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set by a Space key-down and cleared on key-up; timer1 reads it each tick.
        /// </summary>
        static bool bas = false;
        static bool falling = false;
        /// <summary>
        /// Counts rising ticks: 60 ticks of 3 pixels lifts the dino 180 pixels before it must fall.
        /// </summary>
        static int sayacYukari = 0;
        static int speed = 3;
        Label[] cacti = new Label[0];
        static int j = 0;
        static int cliffspeed = 3;
        public Form1()
        {
            InitializeComponent();
        }
        private void cactus()
        {
            int left, sizey;
            Label cactus = new Label();
            cactus.BackColor = Color.Green;
            Random rnd = new Random();
            if (j == 0)
            {
                left = rnd.Next(dino.Size.Width * 7, dino.Size.Width * 11);
            }
            else
                left = rnd.Next(dino.Size.Width * 7 + cacti[j - 1].Right, dino.Size.Width * 11 + cacti[j - 1].Right);
            System.Threading.Thread.Sleep(20);
            sizey = rnd.Next(25, 50);
            System.Threading.Thread.Sleep(20);
            cactus.Size = new Size(25, sizey);
            // Places the cactus's bottom on the form's floor.
            cactus.Top = ClientSize.Height - cactus.Size.Height;
            cactus.Left = left;
            Array.Resize(ref cacti, j + 1);
            cacti[j] = cactus;
            Controls.Add(cacti[j]);
            j++;
        }
        private void Form1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marks every key as an input key so the form's key handling sees it.
            e.IsInputKey = true;
            if (e.KeyCode == Keys.Space)
                bas = true;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (bas)
            {
                if (!falling)
                {
                    dino.Top -= speed;
                    sayacYukari++;
                }
                if (sayacYukari == 60)
                {
                    falling = true;
                    sayacYukari = 0;
                }
            }
            else
            {
                if (!bas)
                {
                    // Once Space is released, a block above the floor falls back to it.
                    if (dino.Top < ClientSize.Height - dino.Size.Height)
                        falling = true;
                    sayacYukari = 0;
                }
            }
            if (falling)
            {
                dino.Top += speed;
                // Clamps an overshoot back onto the floor.
                if (dino.Bottom > ClientSize.Height)
                {
                    dino.Top = ClientSize.Height - dino.Size.Height;
                    falling = false;
                }
                if (dino.Bottom == ClientSize.Height)
                    falling = false;
            }
        }
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                bas = false;
        }
        private void Form1_Load(object sender, EventArgs e)
        {

        }
        private void timer2_Tick(object sender, EventArgs e)
        {
            cactus();
            timer3.Start();
        }
        private void timer3_Tick(object sender, EventArgs e)
        {
            bool removed = false;
            int sildex = 0;
            int j = 0;
            for (j = 0; j < cacti.Length; j++)
            {
                cacti[j].Left -= cliffspeed;
            }
            for (j = 0; j < cacti.Length; j++)
            {
                // The break removes at most one passed cactus per tick.
                if (cacti[j].Right + 10 < dino.Left)
                {
                    removed = true;
                    sildex = j;
                    Controls.Remove(cacti[j]);
                    cacti[j].Dispose();
                    break;
                }
            }
            if (removed)
            {
                // Shifts later cacti down one slot before the array shrinks, keeping it gap-free
                // and j in step.
                for (j = sildex; j < cacti.Length - 1; j++)
                {
                    cacti[j] = cacti[j + 1];
                }
                Array.Resize(ref cacti, cacti.Length - 1);
                Form1.j--;
            }
            for (j = 0; j < cacti.Length; j++)
            {
                // Any overlap with the dino stops all three timers.
                if (cacti[j].Bounds.IntersectsWith(dino.Bounds))
                {
                    timer1.Stop();
                    timer2.Stop();
                    timer3.Stop();
                    MessageBox.Show("allah rahmet eylesin");
                }
            }
        }
    }
}
