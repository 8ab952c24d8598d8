using Reddit_Fractal.Properties;
using RedditSharp;
using System;
using System.Security.Authentication;
using System.Windows;

namespace Reddit_Fractal
{
    public partial class MainWindow : Window
    {
        public string userName;
        public string passWord;

        public MainWindow()
        {
            InitializeComponent();
            IncorrectPasswordText.Opacity = 0;
        }

        private void CreateFractalButton_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Generating Fractal!");
            userName = UserNameBox.Text;
            passWord = PasswordBox.Password;
            Console.WriteLine(userName);

            Reddit reddit = new Reddit();

            try
            {
                // A refused login shows the incorrect-password text; any other failure shows its
                // own message.
                reddit.LogIn(userName, passWord, true);

                IncorrectPasswordText.Opacity = 0;

                // Stored before the Fractal window is built, because its field initializer reads
                // RedditInformation.Reddit.
                RedditInformation.UserName = userName;
                RedditInformation.PassWord = passWord;
                RedditInformation.Reddit = reddit;

                Fractal createFractal = new Fractal();
                createFractal.Show();
                // Closed after the Fractal window is shown, so the application keeps running.
                Close();
            }
            catch (AuthenticationException)
            {
                IncorrectPasswordText.Opacity = 100;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void UserNameBox_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Clears only the placeholder, so a press after the user has typed keeps the name.
            if (UserNameBox.Text == "Username")
            {
                UserNameBox.Clear();
            }
        }

        private void PasswordBox_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            PasswordBox.Clear();
        }
    }
}
