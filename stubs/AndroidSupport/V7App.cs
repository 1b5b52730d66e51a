// Stand-in for Android.Support.V7.App: AppCompatActivity and AlertDialog.
using System;
using Android.Content;
using Android.Views;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.App.Activity
    {
        V4.App.FragmentManager _fragmentManager;
        public V4.App.FragmentManager SupportFragmentManager => _fragmentManager ??= new V4.App.FragmentManager(this);
    }

    public class AlertDialog : Android.App.Dialog
    {
        AlertDialog(Context context) : base(context) { }

        public void SetMessage(string message) => MessageText = message;
        public void SetView(View view) => ContentView = view;
        public void SetButton(int whichButton, string text, EventHandler handler) => Buttons[whichButton] = (text, handler);

        public class Builder : Java.Lang.Object
        {
            readonly Context _context;

            public Builder(Context context) { _context = context; }
            /// <summary>
            /// The theme id is ignored in this stub, unlike Android, which styles the dialog with
            /// it.
            /// </summary>
            public Builder(Context context, int themeResId) { _context = context; }

            public AlertDialog Create() => new AlertDialog(_context);
        }
    }
}
