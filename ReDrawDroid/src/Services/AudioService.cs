using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Media;
using ReDraw.Shared.Services;

namespace ReDraw.Droid.Services
{
    /// <summary>
    /// Plays the game's sounds from raw resources, one player per sound; music and the drawing
    /// sound loop until stopped.
    /// </summary>
    public class AudioService : IAudioService
    {
        private static readonly Dictionary<Effect, int> Sounds = new Dictionary<Effect, int>
        {
            { Effect.Action, Resource.Raw.action },
            { Effect.DrawingLooping, Resource.Raw.drawing },
            { Effect.Fail, Resource.Raw.fail },
            { Effect.HighScore, Resource.Raw.highscore },
            { Effect.Success, Resource.Raw.success },
            { Effect.Tilt, Resource.Raw.tilt },
            { Effect.MusicLooping, Resource.Raw.music }
        };

        private readonly Dictionary<Effect, MediaPlayer> _players = new Dictionary<Effect, MediaPlayer>();
        private readonly ISettingsService _settingsService;

        public AudioService(ISettingsService settingsService)
        {
            _settingsService = settingsService;
        }

        public Task InitSound()
        {
            if (_players.Count > 0) { return Task.CompletedTask; }

            foreach (var sound in Sounds)
            {
                var player = MediaPlayer.Create(Application.Context, sound.Value);
                player.Looping = sound.Key == Effect.MusicLooping || sound.Key == Effect.DrawingLooping;
                _players[sound.Key] = player;
            }
            return Task.CompletedTask;
        }

        public async void Play(Effect effect)
        {
            // Nothing plays before InitSound; a loop already playing goes on.
            if (!_players.TryGetValue(effect, out var player) || (player.Looping && player.IsPlaying)) { return; }

            // The drawing loop is played without FX, so effects are checked here too.
            if (effect != Effect.MusicLooping && !await _settingsService.GetIsEffectsOn()) { return; }

            player.SeekTo(0);
            player.Start();
        }

        public void Stop(Effect effect)
        {
            if (_players.TryGetValue(effect, out var player) && player.IsPlaying)
            {
                // Pause, not Stop: a stopped player must be prepared again before it plays.
                player.Pause();
                player.SeekTo(0);
            }
        }
    }
}
