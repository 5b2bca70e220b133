/*
 * Checks that an exception built from only a 403 status and the AuthExpired code describes itself
 * with the expired-password message.
 */
using System.Net;
using Dranetia.Phoenix.Common.Resources;
using Dranetia.Serenity.Exceptions;
using Xunit;

namespace Dranetia.Serenity.Tests
{
    public class SerenityExceptionTests
    {
        [Fact]
        public void AnExpiredPasswordWithoutAServerErrorIsDescribed()
        {
            var ex = new SerenityException(HttpStatusCode.Forbidden, SerenityCode.AuthExpired);

            Assert.Equal(PhoenixStrings.SerenityExpiredPasswordErrorMessage, ex.GetDescription());
        }
    }
}
