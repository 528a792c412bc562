/*
 * Checks UserSession's password hashing and permission checksum directly, and that a fresh login's
 * session time starts near zero.
 */
using System;
using ElbeRel.Model.User;
using ElbeRel.Tests.Support;
using Xunit;

namespace ElbeRel.Tests
{
    public class UserSessionChecksumTests
    {
        [Fact]
        public void PasswordIsSaltedWithTheFirstAndLastLetterOfTheFirstName()
        {
            var session = UserSession.Instance;
            string hash = session.CalculatePassword("tajne", "Anna");

            Assert.Equal(32, hash.Length);
            Assert.True(session.CheckPassword("tajne", "Anna", hash));
            Assert.False(session.CheckPassword("tajne", "Adam", hash));
            Assert.False(session.CheckPassword("Tajne", "Anna", hash));
            // Anna and Aga share the first letter A and the last letter a, so the same password
            // gives the same hash, unlike Adam, whose last letter is m.
            Assert.Equal(hash, session.CalculatePassword("tajne", "Aga"));
        }

        [Fact]
        public void EmptyPasswordNameOrHashNeverChecks()
        {
            var session = UserSession.Instance;
            string hash = session.CalculatePassword("x", "Ola");

            Assert.False(session.CheckPassword("", "Ola", hash));
            Assert.False(session.CheckPassword("x", "", hash));
            // A null stored hash is refused as well, not only empty input.
            Assert.False(session.CheckPassword("x", "Ola", null));
        }

        [Fact]
        public void PermissionChecksumChangesWithEachFlag()
        {
            var session = UserSession.Instance;
            string both = session.CalculateCRC("jan", true, true);

            Assert.Equal(both, session.CalculateCRC("jan", true, true));
            Assert.NotEqual(both, session.CalculateCRC("jan", false, true));
            Assert.NotEqual(both, session.CalculateCRC("jan", true, false));
            // Changing the login alone must also change the checksum, not only the two flags.
            Assert.NotEqual(both, session.CalculateCRC("ewa", true, true));
        }

        [Fact]
        public void SessionTimeCountsFromTheStartOfTheSession()
        {
            // TestDb.Login opens a real session row, so SessionTime has a value.
            TestDb.Login(false);

            TimeSpan time = UserSession.Instance.SessionTime.Value;
            // The span is passed as the message, so a failed check shows the actual time.
            Assert.True(time >= TimeSpan.Zero && time < TimeSpan.FromMinutes(1), time.ToString());
        }
    }
}
