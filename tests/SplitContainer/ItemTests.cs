/*
 * Tests the check, radio and hover items on an element tree. They cover radio siblings that
 * uncheck each other, a check item that toggles on click or Space and asks for a glyph matching
 * its state, and a hover item that keeps firing while the mouse is held. The collection attribute
 * keeps these tests from running in parallel with the other tests of that collection.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Controls.Framework;
using Overlay.Framework;
using Xunit;

namespace Tests.SplitContainer
{
    // The Controls.Framework items (check, radio, hover) on Overlay's element tree; in the
    // collection of the split container tests so that no other window test runs beside the timer.
    [Collection("Licensing")]
    public class ItemTests
    {
        static MouseEventArgs Left()
        {
            // A single left click at (0, 0).
            return new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
        }

        [Fact]
        public void RadioItemsOfOneParentUncheckEachOther()
        {
            var parent = new StackPanel();
            var a = new RadioButtonItem("a");
            var b = new RadioButtonItem("b");
            var check = new CheckBoxItem("c") { Checked = true };
            parent.GetChildren().Add(a);
            parent.GetChildren().Add(b);
            parent.GetChildren().Add(check);

            // Checking b unchecks its radio sibling a under the same parent. The check box in that
            // parent keeps its state.
            a.Checked = true;
            b.Checked = true;
            Assert.False(a.Checked);
            Assert.True(b.Checked);
            Assert.True(check.Checked);
            Assert.True(b.IsPressed());
            Assert.False(a.IsPressed());
        }

        class GlyphItem : CheckBoxItem
        {
            /// <summary>
            /// Records the last state the glyph was requested for, and returns no image.
            /// </summary>
            public CheckBoxState Last;
            public override Image GetStateImage(CheckBoxState state)
            {
                Last = state;
                return null;
            }
        }

        [Fact]
        public void CheckItemTogglesOnClickAndSpaceAndItsGlyphFollowsTheState()
        {
            var item = new GlyphItem();
            int activated = 0;
            item.AddActivated((s, e) => activated++);

            // Mouse down followed by a click toggles once, and Space toggles back. Escape changes
            // nothing, so the handler counts two activations.
            item.OnMouseDown(Left());
            item.OnMouseClick(Left());
            Assert.True(item.Checked);
            item.OnKeyDown(new KeyEventArgs(Keys.Space));
            Assert.False(item.Checked);
            item.OnKeyDown(new KeyEventArgs(Keys.Escape));
            Assert.False(item.Checked);
            Assert.Equal(2, activated);

            // the glyph provider inserted at ElementIndex renders the state
            item.ElementIndex = 0;
            // Reading the element's value makes the item request its glyph. An indeterminate state
            // asks for the checked image, and the disabled element asks for the disabled variant.
            item.CheckState = CheckState.Indeterminate;
            ((ValueElement)item.Element).GetValue();
            Assert.Equal(CheckBoxState.CheckedNormal, item.Last);
            Assert.False(item.IsPressed());
            item.SetElementEnabled(false);
            ((ValueElement)item.Element).GetValue();
            Assert.Equal(CheckBoxState.CheckedDisabled, item.Last);

            // -1 takes the glyph out again
            item.ElementIndex = -1;
            // Index -1 removes the glyph element from the item's children.
            Assert.Null(item.Element);
            Assert.Empty(item.GetChildren());
        }

        [Fact]
        public void HoverItemRepeatsWhileHeld()
        {
            using (var view = new C1.Framework.XView())
            {
                // With no initial delay and a 10 ms interval, mouse down fires once at once.
                // Holding then repeats through the timer, and after mouse up the count stays
                // still.
                var item = new HoverItem("+") { InitialDelay = 0, TimerInterval = 10 };
                var panel = new StackPanel();
                panel.GetChildren().Add(item);
                view.Element = panel;
                int toggles = 0;
                item.AddActivated((s, e) => toggles++);

                item.OnMouseDown(Left());
                Assert.Equal(1, toggles);
                Pump(300);
                int held = toggles;
                Assert.True(held > 2, held.ToString());

                item.OnMouseUp(Left());
                Pump(100);
                Assert.Equal(held, toggles);
            }
        }

        static void Pump(int ms)
        {
            var watch = Stopwatch.StartNew();
            // Timer ticks arrive through the message loop, so messages are processed until the
            // time runs out, with a 5 ms sleep between rounds.
            while (watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }
    }
}
