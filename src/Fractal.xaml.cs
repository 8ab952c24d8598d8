/*
 * Shows the logged-in account's name and the first four hot front-page posts, each beside its
 * first comment, then grows a stack of translucent copies from each of the eight text boxes. The
 * constructor reads the session from RedditInformation, refills its shared lists, fills the boxes
 * and hooks each box's Loaded event. Each Loaded handler starts its own chain. A chain's Replicate
 * method raises that chain's counter, calls the matching builder, and calls itself again until the
 * counter passes depth, so each box gets depth + 1 copies. Each builder copies its template box's
 * look, scales the copy by sizeMultiplier and the counter, and adds it to LayoutRoot.
 */
using RedditSharp;
using RedditSharp.Things;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Reddit_Fractal
{
    /// <summary>
    /// Interaction logic for Fractal.xaml
    /// </summary>
    public partial class Fractal : Window
    {
        /// <summary>
        /// This is a field initializer, which runs before the constructor body.
        /// RedditInformation.Reddit must therefore hold a logged-in session before a Fractal is
        /// built; MainWindow assigns it just before constructing one.
        /// </summary>
        Reddit reddit = RedditInformation.Reddit;

        /// <summary>
        /// Copies are built only when the boxes load, so changes to these public settings take
        /// effect if made after construction but before the window is shown. A chain stops once its
        /// counter exceeds depth, so it makes depth + 1 copies through that many nested calls.
        /// </summary>
        public int depth = 10;
        /// <summary>
        /// Scale per step. A copy at step n is sizeMultiplier × n times the template in each scaled
        /// dimension. With 0.2, the copy at step 5 matches the template and the last copy, at step
        /// 11, is 2.2 times it.
        /// </summary>
        public float sizeMultiplier = 0.2f;
        public int randomChance = 3;

        /// <summary>
        /// One counter per box. Nothing resets them, so each window instance starts
        /// from 0 only because a new Fractal is built on every login.
        /// </summary>
        public int currentDepth1 = 0;
        public int currentDepth2 = 0;
        public int currentDepth3 = 0;
        public int currentDepth4 = 0;
        public int tcurrentDepth1 = 0;
        public int tcurrentDepth2 = 0;
        public int tcurrentDepth3 = 0;
        public int tcurrentDepth4 = 0;

        public Fractal()
        {
            InitializeComponent();
            //Text Reading
            Console.WriteLine(reddit.User);
            UsernameBox.Text = reddit.User.Name;

            // These lists are static and outlive the window. Without clearing, a second login
            // would append after the previous session's entries, and indexes 0 to 3 below would
            // still show the old posts.
            RedditInformation.trendingPosts.Clear();
            RedditInformation.topComments.Clear();

            // Take(4) stops the enumeration after four posts, so only those posts and their
            // comments are read.
            foreach (Post post in reddit.FrontPage.Hot.Take(4))
            {
                RedditInformation.trendingPosts.Add(post.Title);
                // One entry per post, so each comment stays beside its post: the first comment's
                // body, or an empty text for a post with no comments.
                RedditInformation.topComments.Add(post.Comments.Select(comment => comment.Body).FirstOrDefault() ?? "");
            }

            // Index 3 is read without a count check, so this needs the loop to have added four
            // posts. With fewer, the list indexer throws ArgumentOutOfRangeException and the
            // window is never built.
            TrendingBox1.Text = RedditInformation.trendingPosts[0];
            TrendingBox2.Text = RedditInformation.trendingPosts[1];
            TrendingBox3.Text = RedditInformation.trendingPosts[2];
            TrendingBox4.Text = RedditInformation.trendingPosts[3];

            CommentBox1.Text = RedditInformation.topComments[0];
            CommentBox2.Text = RedditInformation.topComments[1];
            CommentBox3.Text = RedditInformation.topComments[2];
            CommentBox4.Text = RedditInformation.topComments[3];

            // Replication runs on Loaded rather than here, so the boxes already hold their text
            // when they are copied. Subscribing before Show means no Loaded event is missed.
            CommentBox1.Loaded += CommentBox1_Loaded;
            CommentBox2.Loaded += CommentBox2_Loaded;
            CommentBox3.Loaded += CommentBox3_Loaded;
            CommentBox4.Loaded += CommentBox4_Loaded;

            TrendingBox1.Loaded += TrendingBox1_Loaded;
            TrendingBox2.Loaded += TrendingBox2_Loaded;
            TrendingBox3.Loaded += TrendingBox3_Loaded;
            TrendingBox4.Loaded += TrendingBox4_Loaded;

        }

        /// <summary>
        /// Each Loaded handler only starts the chain for its own box. The chains share no counter,
        /// but all of them add to the same LayoutRoot.
        /// </summary>
        private void TrendingBox4_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            TrendingBox4Replicate();
        }

        private void TrendingBox3_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            TrendingBox3Replicate();
        }

        private void TrendingBox2_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            TrendingBox2Replicate();
        }

        private void TrendingBox1_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            TrendingBox1Replicate();
        }

        private void CommentBox4_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            CommentBox4Replicate();
        }

        private void CommentBox3_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            CommentBox3Replicate();
        }

        private void CommentBox2_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            CommentBox2Replicate();
        }

        private void CommentBox1_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            CommentBox1Replicate();
        }

        void CommentBox1Replicate()
        {
            Console.WriteLine("New Commentbox1 created");
            // The counter rises before the build, so the first copy is built at step 1 rather than
            // 0 and never has zero size.
            currentDepth1++;
            Random rnd = new Random();
            NewCommentBlock1();

            // Trace with depth 10: at counter 1 a copy is built and 1 ≤ 10 recurses, and so on,
            // until counter 11 builds and 11 ≤ 10 fails, ending the chain. A later call finds the
            // counter already past depth and adds a single copy.
            if (currentDepth1 <= depth)
            {
                CommentBox1Replicate();
            }

        }

        /// <summary>
        /// Same steps as CommentBox1Replicate, counted by currentDepth2 and built by
        /// NewCommentBlock2.
        /// </summary>
        void CommentBox2Replicate()
        {
            Console.WriteLine("New Commentbox2 created");
            currentDepth2++;
            Random rnd = new Random();
            NewCommentBlock2();

            if (currentDepth2 <= depth)
            {
                CommentBox2Replicate();
            }

        }

        /// <summary>
        /// Same steps, counted by currentDepth3 and built by NewCommentBlock3.
        /// </summary>
        void CommentBox3Replicate()
        {
            Console.WriteLine("New Commentbox3 created");
            currentDepth3++;
            Random rnd = new Random();
            NewCommentBlock3();

            if (currentDepth3 <= depth)
            {
                CommentBox3Replicate();
            }

        }

        /// <summary>
        /// Same steps, counted by currentDepth4 and built by NewCommentBlock4.
        /// </summary>
        void CommentBox4Replicate()
        {
            Console.WriteLine("New Commentbox4 created");
            // Prints the parity of the counter before this step's increment, which is 0 on the
            // first call.
            Console.WriteLine(currentDepth4 % 2);
            currentDepth4++;
            Random rnd = new Random();
            NewCommentBlock4();

            if (currentDepth4 <= depth)
            {
                CommentBox4Replicate();
            }

        }

        /// <summary>
        /// Same pattern as the comment chains, counted by tcurrentDepth1, which also sizes the
        /// blocks in NewTrendingPost1.
        /// </summary>
        void TrendingBox1Replicate()
        {
            Console.WriteLine("New Trendingbox1 created");
            tcurrentDepth1++;
            Random rnd = new Random();
            NewTrendingPost1();

            if (tcurrentDepth1 <= depth)
            {
                TrendingBox1Replicate();
            }
            
        }

        /// <summary>
        /// Same steps as TrendingBox1Replicate, with tcurrentDepth2 and NewTrendingPost2.
        /// </summary>
        void TrendingBox2Replicate()
        {
            Console.WriteLine("New Trendingbox2 created");
            tcurrentDepth2++;
            Random rnd = new Random();
            NewTrendingPost2();

            if (tcurrentDepth2 <= depth)
            {
                TrendingBox2Replicate();
            }

        }

        /// <summary>
        /// Same steps, with tcurrentDepth3 and NewTrendingPost3.
        /// </summary>
        void TrendingBox3Replicate()
        {
            Console.WriteLine("New Trendingbox3 created");
            tcurrentDepth3++;
            Random rnd = new Random();
            NewTrendingPost3();

            if (tcurrentDepth3 <= depth)
            {
                TrendingBox3Replicate();
            }

        }

        /// <summary>
        /// Same steps, with tcurrentDepth4 and NewTrendingPost4.
        /// </summary>
        void TrendingBox4Replicate()
        {
            Console.WriteLine("New Trendingbox4 created");
            tcurrentDepth4++;
            Random rnd = new Random();
            NewTrendingPost4();

            if (tcurrentDepth4 <= depth)
            {
                TrendingBox4Replicate();
            }

        }

        /// <summary>
        /// This window is closed. RedditInformation.Reddit keeps the old session until the next
        /// successful login replaces it.
        /// </summary>
        private void LogOutButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The new login window is shown before this one closes, so at least one window is
            // always open and the application keeps running.
            MainWindow mainWindow = new MainWindow();
            mainWindow.Show();
            Close();
        }

        //new block generation
        public void NewTrendingPost1()
        {
            // The copy takes its font, wrapping, text, colors and alignment from TrendingBox1, so
            // restyling that template in XAML restyles its copies. Only size, opacity and margin
            // are set here.
            TextBlock newTrendingBox = new TextBlock();
            newTrendingBox.FontFamily = TrendingBox1.FontFamily;
            newTrendingBox.TextWrapping = TrendingBox1.TextWrapping;
            newTrendingBox.Text = TrendingBox1.Text;
            // Worked numbers: font 16 × 0.2 = 3.2. Height is 80 × 0.2 × n = 16n, and width is 200
            // × 0.2 × n = 40n, where n is tcurrentDepth1 when this runs, 1 to 11.
            newTrendingBox.FontSize = TrendingBox1.FontSize * sizeMultiplier;
            newTrendingBox.Height = TrendingBox1.Height * sizeMultiplier * tcurrentDepth1;
            newTrendingBox.Width = TrendingBox1.Width * sizeMultiplier * tcurrentDepth1;
            newTrendingBox.Opacity = 0.7;
            newTrendingBox.Background = TrendingBox1.Background;
            newTrendingBox.Foreground = TrendingBox1.Foreground;

            // The margin is fixed and does not depend on the counter. Every copy in this chain
            // anchors at the same point of LayoutRoot and differs from the others only in size.
            newTrendingBox.Margin = new Thickness(680, 516, 0, 0);
            newTrendingBox.HorizontalAlignment = TrendingBox1.HorizontalAlignment;
            newTrendingBox.VerticalAlignment = TrendingBox1.VerticalAlignment;

            // Each added child comes after, and so is drawn above, those added before it. The
            // larger, later copies cover the smaller ones.
            LayoutRoot.Children.Add(newTrendingBox);
        }

        /// <summary>
        /// Same recipe as NewTrendingPost1, applied to TrendingBox2, sized by tcurrentDepth2 and
        /// placed at its own fixed margin.
        /// </summary>
        public void NewTrendingPost2()
        {
            TextBlock newTrendingBox = new TextBlock();
            newTrendingBox.FontFamily = TrendingBox2.FontFamily;
            newTrendingBox.TextWrapping = TrendingBox2.TextWrapping;
            newTrendingBox.Text = TrendingBox2.Text;
            newTrendingBox.FontSize = TrendingBox2.FontSize * sizeMultiplier;
            newTrendingBox.Height = TrendingBox2.Height * sizeMultiplier * tcurrentDepth2;
            newTrendingBox.Width = TrendingBox2.Width * sizeMultiplier * tcurrentDepth2;
            newTrendingBox.Opacity = 0.7;
            newTrendingBox.Background = TrendingBox2.Background;
            newTrendingBox.Foreground = TrendingBox2.Foreground;

            newTrendingBox.Margin = new Thickness(1045, 624, 0, 0);
            newTrendingBox.HorizontalAlignment = TrendingBox2.HorizontalAlignment;
            newTrendingBox.VerticalAlignment = TrendingBox2.VerticalAlignment;

            LayoutRoot.Children.Add(newTrendingBox);
        }

        /// <summary>
        /// Same recipe, applied to TrendingBox3 with tcurrentDepth3 and its own margin.
        /// </summary>
        public void NewTrendingPost3()
        {
            TextBlock newTrendingBox = new TextBlock();
            newTrendingBox.FontFamily = TrendingBox3.FontFamily;
            newTrendingBox.TextWrapping = TrendingBox3.TextWrapping;
            newTrendingBox.Text = TrendingBox3.Text;
            newTrendingBox.FontSize = TrendingBox3.FontSize * sizeMultiplier;
            newTrendingBox.Height = TrendingBox3.Height * sizeMultiplier * tcurrentDepth3;
            newTrendingBox.Width = TrendingBox3.Width * sizeMultiplier * tcurrentDepth3;
            newTrendingBox.Opacity = 0.7;
            newTrendingBox.Background = TrendingBox3.Background;
            newTrendingBox.Foreground = TrendingBox3.Foreground;

            newTrendingBox.Margin = new Thickness(680, 720, 0, 0);
            newTrendingBox.HorizontalAlignment = TrendingBox3.HorizontalAlignment;
            newTrendingBox.VerticalAlignment = TrendingBox3.VerticalAlignment;

            LayoutRoot.Children.Add(newTrendingBox);
        }

        /// <summary>
        /// Same recipe, applied to TrendingBox4 with tcurrentDepth4 and its own margin.
        /// </summary>
        public void NewTrendingPost4()
        {
            TextBlock newTrendingBox = new TextBlock();
            newTrendingBox.FontFamily = TrendingBox4.FontFamily;
            newTrendingBox.TextWrapping = TrendingBox4.TextWrapping;
            newTrendingBox.Text = TrendingBox4.Text;
            newTrendingBox.FontSize = TrendingBox4.FontSize * sizeMultiplier;
            newTrendingBox.Height = TrendingBox4.Height * sizeMultiplier * tcurrentDepth4;
            newTrendingBox.Width = TrendingBox4.Width * sizeMultiplier * tcurrentDepth4;
            newTrendingBox.Opacity = 0.7;
            newTrendingBox.Background = TrendingBox4.Background;
            newTrendingBox.Foreground = TrendingBox4.Foreground;

            newTrendingBox.Margin = new Thickness(340, 624, 0, 0);
            newTrendingBox.HorizontalAlignment = TrendingBox4.HorizontalAlignment;
            newTrendingBox.VerticalAlignment = TrendingBox4.VerticalAlignment;

            LayoutRoot.Children.Add(newTrendingBox);
        }

        public void NewCommentBlock1()
        {
            TextBlock newCommentBox = new TextBlock();
            newCommentBox.FontFamily = CommentBox1.FontFamily;
            // Every comment builder sets wrapping to Wrap instead of copying it, so a long comment
            // body breaks across lines inside the copy's width.
            newCommentBox.TextWrapping = TextWrapping.Wrap;
            // A post without comments leaves this text empty. Its copies are still built and show
            // only their background.
            newCommentBox.Text = CommentBox1.Text;
            newCommentBox.FontSize = CommentBox1.FontSize * sizeMultiplier;
            newCommentBox.Height = CommentBox1.Height * sizeMultiplier * currentDepth1;
            newCommentBox.Width = CommentBox1.Width * sizeMultiplier * currentDepth1;
            newCommentBox.Opacity = 0.7;
            newCommentBox.Background = CommentBox1.Background;
            newCommentBox.Foreground = CommentBox1.Foreground;

            // All eleven copies anchor at the same point. Each is larger than the last and drawn
            // over it at 70% opacity, so earlier ones show through.
            newCommentBox.Margin = new Thickness(645, 300, 0, 0);
            newCommentBox.HorizontalAlignment = CommentBox1.HorizontalAlignment;
            newCommentBox.VerticalAlignment = CommentBox1.VerticalAlignment;

            LayoutRoot.Children.Add(newCommentBox);
        }

        public void NewCommentBlock2()
        {
            TextBlock newCommentBox = new TextBlock();
            newCommentBox.FontFamily = CommentBox2.FontFamily;
            newCommentBox.TextWrapping = TextWrapping.Wrap;
            newCommentBox.Text = CommentBox2.Text;
            // Unlike NewCommentBlock1, the font size is copied unscaled and the height is a fixed
            // fifth of the template's; only the width grows with currentDepth2. For example, the
            // copy at step 1 is a fifth of the template's width and the copy at step 11 is 2.2
            // times it, both at the same height.
            newCommentBox.FontSize = CommentBox2.FontSize;
            newCommentBox.Height = CommentBox2.Height * sizeMultiplier;
            newCommentBox.Width = CommentBox2.Width * sizeMultiplier * currentDepth2;
            newCommentBox.Opacity = 0.7;
            newCommentBox.Background = CommentBox2.Background;
            newCommentBox.Foreground = CommentBox2.Foreground;

            // This chain's own fixed anchor. Its copies stack here in the same way as in
            // NewCommentBlock1.
            newCommentBox.Margin = new Thickness(1120, 472.8, 0, 0);
            newCommentBox.HorizontalAlignment = CommentBox2.HorizontalAlignment;
            newCommentBox.VerticalAlignment = CommentBox2.VerticalAlignment;

            LayoutRoot.Children.Add(newCommentBox);
        }

        /// <summary>
        /// Same recipe as NewCommentBlock2: unscaled font, fixed height, width growing with
        /// currentDepth3.
        /// </summary>
        public void NewCommentBlock3()
        {
            TextBlock newCommentBox = new TextBlock();
            newCommentBox.FontFamily = CommentBox3.FontFamily;
            newCommentBox.TextWrapping = TextWrapping.Wrap;
            newCommentBox.Text = CommentBox3.Text;
            newCommentBox.FontSize = CommentBox3.FontSize;
            newCommentBox.Height = CommentBox3.Height * sizeMultiplier;
            newCommentBox.Width = CommentBox3.Width * sizeMultiplier * currentDepth3;
            newCommentBox.Opacity = 0.7;
            newCommentBox.Background = CommentBox3.Background;
            newCommentBox.Foreground = CommentBox3.Foreground;

            newCommentBox.Margin = new Thickness(645, 864, 0, 0);
            newCommentBox.HorizontalAlignment = CommentBox3.HorizontalAlignment;
            newCommentBox.VerticalAlignment = CommentBox3.VerticalAlignment;

            LayoutRoot.Children.Add(newCommentBox);
        }

        /// <summary>
        /// Same recipe as NewCommentBlock2: unscaled font, fixed height, width growing with
        /// currentDepth4.
        /// </summary>
        public void NewCommentBlock4()
        {
            TextBlock newCommentBox = new TextBlock();
            newCommentBox.FontFamily = CommentBox4.FontFamily;
            newCommentBox.TextWrapping = TextWrapping.Wrap;
            newCommentBox.Text = CommentBox4.Text;
            newCommentBox.FontSize = CommentBox4.FontSize;
            newCommentBox.Height = CommentBox4.Height * sizeMultiplier;
            newCommentBox.Width = CommentBox4.Width * sizeMultiplier * currentDepth4;
            newCommentBox.Opacity = 0.7;
            newCommentBox.Background = CommentBox4.Background;
            newCommentBox.Foreground = CommentBox4.Foreground;

            newCommentBox.Margin = new Thickness(250, 468, 0, 0);
            newCommentBox.HorizontalAlignment = CommentBox4.HorizontalAlignment;
            newCommentBox.VerticalAlignment = CommentBox4.VerticalAlignment;

            LayoutRoot.Children.Add(newCommentBox);
        }
    }
}
