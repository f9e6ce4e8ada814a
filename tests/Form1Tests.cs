/*
 * Tests Form1 by driving it through reflection rather than a running message loop. Each test
 * resets Form1's static fields, builds a form, then calls the protected key and timer handlers
 * directly. The Space and Tick helpers stand in for key presses and timer ticks, so each test
 * decides exactly how many steps pass. The checks cover jump height per tick, where obstacles are
 * placed, how they scroll and when they are removed, and that a collision stops the three timers
 * and shows a message box.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
namespace WindowsFormsApplication1.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// One flag set finds both private instance fields and private static fields.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        // Form1 keeps its state in static fields, so each test starts from the values they begin with.
        static Form1 NewForm()
        {
            // A null owner works here only because these fields are static.
            typeof(Form1).GetField("bas", Any).SetValue(null, false);
            typeof(Form1).GetField("falling", Any).SetValue(null, false);
            typeof(Form1).GetField("sayacYukari", Any).SetValue(null, 0);
            typeof(Form1).GetField("j", Any).SetValue(null, 0);
            return new Form1();
        }

        static T Field<T>(object owner, string name)
        {
            // GetField returns null for an unknown name, and the call then throws a
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        static void Space(Form1 form, bool down)
        {
            // The protected handlers raise PreviewKeyDown and KeyUp just as a real key press and
            // release would.
            if (down)
                typeof(Control).GetMethod("OnPreviewKeyDown", Any).Invoke(form, new object[] { new PreviewKeyDownEventArgs(Keys.Space) });
            else
                typeof(Control).GetMethod("OnKeyUp", Any).Invoke(form, new object[] { new KeyEventArgs(Keys.Space) });
        }

        // Raises the timer's Tick event, which the Designer wires to Form1's handler.
        static void Tick(Form1 form, string timer, int times)
        {
            // OnTick raises Tick synchronously whether or not the timer is enabled, so each call
            // is exactly one step.
            for (int i = 0; i < times; i++)
                typeof(Timer).GetMethod("OnTick", Any).Invoke(Field<Timer>(form, timer), new object[] { EventArgs.Empty });
        }

        static void AssertPlaced(Form1 form, Label cactus, int after)
        {
            int width = Field<Label>(form, "dino").Width;
            // The left edge lies from 7 to just under 11 block widths past the given edge; with
            // width 20 and after 0, that is 140 to 219.
            Assert.InRange(cactus.Left, after + width * 7, after + width * 11 - 1);
            Assert.Equal(form.ClientSize.Height, cactus.Bottom);
            Assert.Equal(Color.Green, cactus.BackColor);
            Assert.Contains(cactus, form.Controls.Cast<Control>());
        }

        [Fact]
        public void HeldSpaceRisesSixtyTicksThenLandsAndAShortPressLandsToo()
        {
            using (var form = NewForm())
            {
                var dino = Field<Label>(form, "dino");
                int floor = form.ClientSize.Height - dino.Height;
                // The block starts on the floor, with its bottom at the client area's bottom.
                Assert.Equal(floor, dino.Top);
                Space(form, true);
                Tick(form, "timer1", 59);
                // In 59 held ticks it rises 177 pixels, 3 per tick.
                Assert.Equal(floor - 177, dino.Top);
                Tick(form, "timer1", 60);
                // Holding Space does not keep it up: within 60 more ticks it is back on the floor.
                Assert.Equal(floor, dino.Top);
                Space(form, false);

                Space(form, true);
                Tick(form, "timer1", 5);
                // A 5-tick press rises 15 pixels.
                Assert.Equal(floor - 15, dino.Top);
                Space(form, false);
                Tick(form, "timer1", 5);
                // Releasing the key ends the rise, and the 15 pixels come back within 5 ticks.
                Assert.Equal(floor, dino.Top);
            }
        }

        [Fact]
        public void ObstaclesArePlacedScrolledAndRemovedOncePassed()
        {
            using (var form = NewForm())
            {
                var dino = Field<Label>(form, "dino");
                // Each timer2 tick adds one obstacle: the first is placed after 0, the second
                // after the first one's right edge.
                Tick(form, "timer2", 2);
                var cacti = Field<Label[]>(form, "cacti");
                Assert.Equal(2, cacti.Length);
                AssertPlaced(form, cacti[0], 0);
                AssertPlaced(form, cacti[1], cacti[0].Right);

                // The block jumps clear of the obstacles while they pass under it.
                Space(form, true);
                Tick(form, "timer1", 60);
                int[] lefts = cacti.Select(c => c.Left).ToArray();
                // One timer3 tick moves every obstacle 3 pixels left.
                Tick(form, "timer3", 1);
                Assert.Equal(lefts.Select(l => l - 3), cacti.Select(c => c.Left));

                Label passed = cacti[0], next = cacti[1];
                // The 500-tick bound ends the loop even if no obstacle is ever removed.
                for (int i = 0; i < 500 && Field<Label[]>(form, "cacti").Length == 2; i++)
                    Tick(form, "timer3", 1);
                // An obstacle is removed only after its right edge is more than 10 pixels left of
                // the block.
                Assert.True(passed.Right + 10 < dino.Left);
                // The remaining obstacle moves to index 0, and the passed one is taken off the
                // form.
                Assert.Equal(new[] { next }, Field<Label[]>(form, "cacti"));
                Assert.DoesNotContain(passed, form.Controls.Cast<Control>());

                Tick(form, "timer2", 1);
                cacti = Field<Label[]>(form, "cacti");
                Assert.Equal(2, cacti.Length);
                // A new obstacle goes at the end of the array and is placed after the last one's
                // right edge.
                AssertPlaced(form, cacti[1], next.Right);
            }
        }

        [Fact]
        public void TouchingAnObstacleStopsTheTimersAndShowsTheMessage()
        {
            using (var form = NewForm())
            {
                // MessageBox.Show is modal: this timer ticks inside its loop and closes the box.
                string shown = null;
                var closer = new Timer { Interval = 100 };
                closer.Tick += (s, e) =>
                {
                    // ToArray copies the list first, because closing a box changes OpenForms.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                    {
                        shown = Field<string>(box, "msgbox_text");
                        box.Close();
                    }
                };
                closer.Start();
                // With no jump, the single obstacle scrolls into the block.
                Tick(form, "timer2", 1);
                var timer3 = Field<Timer>(form, "timer3");
                // The loop ends when the collision disables timer3, or after 500 ticks.
                for (int i = 0; i < 500 && timer3.Enabled; i++)
                    Tick(form, "timer3", 1);
                closer.Stop();

                Assert.True(Field<Label[]>(form, "cacti")[0].Bounds.IntersectsWith(Field<Label>(form, "dino").Bounds));
                Assert.Equal("allah rahmet eylesin", shown);
                Assert.False(Field<Timer>(form, "timer1").Enabled);
                Assert.False(Field<Timer>(form, "timer2").Enabled);
                Assert.False(timer3.Enabled);
            }
        }
    }
}
