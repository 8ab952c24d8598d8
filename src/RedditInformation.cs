/*
 * Static state shared by the login and fractal windows: the credentials, the session, and the post
 * texts.
 */
using RedditSharp;
using RedditSharp.Things;
using System.Collections.Generic;

namespace Reddit_Fractal
{
    public static class RedditInformation
    {
        public static string UserName;
        public static string PassWord;
        public static Reddit Reddit;
        /// <summary>
        /// Entries at the same index in both lists belong to the same post.
        /// </summary>
        public static List<string> trendingPosts = new List<string>();
        public static List<string> topComments = new List<string>();
    }
}
