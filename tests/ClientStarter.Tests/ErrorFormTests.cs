/*
 * Checks that ErrorForm's text box shows the message, then each inner exception under a label with
 * one more INNER per level, then the stack trace, in that order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ClientStarter.Tests
{
    public class ErrorFormTests
    {
        [Fact]
        public void ShowsMessageEachInnerExceptionAndStackTrace()
        {
            Exception error;
            // The exception is thrown and caught rather than only constructed, so it carries a
            // stack trace that names this test method.
            try
            {
                throw new InvalidOperationException("outer", new Exception("middle", new Exception("innermost")));
            }
            catch (Exception ex)
            {
                error = ex;
            }

            var text = new ErrorForm(error).Controls.OfType<RichTextBox>().Single().Text;

            var position = 0;
            foreach (var part in new[] { "MESSAGE", "outer", "INNER EXCEPTION:", "middle", "INNER INNER EXCEPTION:", "innermost", "STACK TRACE", nameof(ShowsMessageEachInnerExceptionAndStackTrace) })
            {
                // Each search starts where the previous part was found, which enforces the order;
                // the final check shows that the labels stop at the real nesting depth.
                position = text.IndexOf(part, position, StringComparison.Ordinal);
                Assert.True(position >= 0, part + " missing in order from: " + text);
            }
            Assert.DoesNotContain("INNER INNER INNER", text);
        }
    }
}
