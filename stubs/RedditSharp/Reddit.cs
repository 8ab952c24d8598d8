// Stand-in for the RedditSharp library and the reddit site, which can't be reached from here.
// It holds only the members that the program calls, and reads its accounts and its front page
// from reddit.json in the program's folder.
using Newtonsoft.Json;
using RedditSharp.Things;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Authentication;

namespace RedditSharp
{
    public class Reddit
    {
        public AuthenticatedUser User { get; private set; }
        public Subreddit FrontPage { get; private set; }

        public AuthenticatedUser LogIn(string username, string password, bool useSsl)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reddit.json");
            Site site = JsonConvert.DeserializeObject<Site>(File.ReadAllText(path));
            if (!site.Accounts.Any(account => account.Name == username && account.Password == password))
            {
                throw new AuthenticationException("Incorrect login.");
            }
            FrontPage = site.FrontPage;
            User = new AuthenticatedUser { Name = username };
            return User;
        }

        private class Site
        {
            public List<Account> Accounts { get; set; }
            public Subreddit FrontPage { get; set; }
        }

        private class Account
        {
            public string Name { get; set; }
            public string Password { get; set; }
        }
    }
}

namespace RedditSharp.Things
{
    public class AuthenticatedUser
    {
        public string Name { get; set; }
    }

    public class Subreddit
    {
        public List<Post> Hot { get; set; }
    }

    public class Post
    {
        public string Title { get; set; }
        public List<Comment> Comments { get; set; } = new List<Comment>();
    }

    public class Comment
    {
        public string Body { get; set; }
    }
}
