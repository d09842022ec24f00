/*
 * Checks UserBreak: a cancel request made after Start throws once at the next HandleBackground,
 * logs and re-enables the start controls, while a request made before Start is dropped.
 */
using System.Collections;
using System.Windows.Forms;
using Pelranix.Components.Tools;
using Xunit;

namespace T2EX.Tests.Components
{
    public class UserBreakTests
    {
        [Fact]
        public void CancelRequestAfterStartThrowsOnceAndReenablesStartControls()
        {
            var messages = new ArrayList();
            // The messages list receives the log lines written by HandleBackground and by the
            // break itself.
            var userBreak = new UserBreak("Abbruch", false, messages);
            var startButton = new Button();
            var cancelItem = new DevComponents.DotNetBar.BaseItem();
            userBreak.AddStartControl(startButton);
            userBreak.AddCancelControl_DotNetBar(cancelItem);
            string sender = null;
            userBreak.OnUserBreakHandler += (s, e) => sender = e.SenderName;

            // Start disables the registered start controls and enables the cancel controls.
            userBreak.Start();
            Assert.False(startButton.Enabled);
            Assert.True(cancelItem.Enabled);
            userBreak.HandleBackground("Schritt 1");

            userBreak.SetCancelRequest();
            Assert.Throws<UserBreak.UserBreakException>(() => userBreak.HandleBackground("Schritt 2"));
            Assert.Equal("Abbruch", sender);
            // The newest line comes first: the break message, then the step that was cancelled,
            // then the earlier step.
            Assert.Equal(new object[] { "UserBreak ausgelöst", "Schritt 2", "Schritt 1" }, messages.ToArray());
            Assert.True(startButton.Enabled);
            Assert.False(cancelItem.Enabled);

            // The request is used up: the next call runs on.
            userBreak.HandleBackground();
        }

        [Fact]
        public void CancelRequestBeforeStartIsDropped()
        {
            var userBreak = new UserBreak();
            // Neither HandleBackground call may throw, because the early request was dropped.
            userBreak.SetCancelRequest();
            userBreak.HandleBackground();
            userBreak.Start();
            userBreak.HandleBackground();
        }
    }
}
