namespace Garvovex.Sense.Communication.Communication
{
    public static class HttpConstants
    {
        /// <summary> The value of the X-Garvovex-User header, e.g. "UserDirectory=internal;UserId=sa_repository". </summary>
        public static string GenerateUserHeaderValue(string userDirectory, string userId)
        {
            return "UserDirectory=" + userDirectory + ";UserId=" + userId;
        }
    }
}
