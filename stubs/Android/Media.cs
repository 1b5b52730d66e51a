// Stand-in for Android.Media: MediaPlayer (a started sound is printed) and the default ringtone.
using System;
using Device;

namespace Android.Media
{
    public enum RingtoneType
    {
        Notification = 2
    }

    public static class RingtoneManager
    {
        public static Net.Uri GetDefaultUri(RingtoneType type) => Net.Uri.Parse("content://settings/system/notification_sound");
    }

    public class MediaPlayer : Java.Lang.Object
    {
        string _name;

        public static MediaPlayer Create(Content.Context context, int resid) => new MediaPlayer { _name = Phone.Current.Resources.GetName(resid) };

        public bool Looping { get; set; }
        public bool IsPlaying { get; private set; }

        public void Start()
        {
            DeviceOutput.Print("sound: " + _name + (Looping ? " (loop)" : ""));
            // A sound that does not loop is over at once.
            IsPlaying = Looping;
        }

        public void Pause() => IsPlaying = false;
        public void SeekTo(int msec) { }
    }
}
