// Stand-in for the nVLC wrapper of a media engine: the interfaces frm_main calls, and nothing more.
using System;
using Declarations.Events;
using Declarations.Media;

namespace Declarations
{
    public interface IMediaPlayerFactory
    {
        T CreatePlayer<T>() where T : Players.IPlayer;
        T CreateMedia<T>(string input) where T : IMedia;
    }
}

namespace Declarations.Media
{
    public interface IMedia
    {
    }

    public interface IMediaFromFile : IMedia
    {
        void Parse(bool aSync);
    }
}

namespace Declarations.Players
{
    public interface IPlayer
    {
        IMediaPlayerEvents Events { get; }
        IntPtr WindowHandle { get; set; }
        int Volume { get; set; }
        bool Mute { get; set; }
        void ToggleMute();
        void Open(IMedia media);
        void Play();
        void Pause();
        void Stop();
    }

    public interface IDiskPlayer : IPlayer
    {
        float Position { get; set; }
        float PlaybackRate { get; set; }
    }
}

namespace Declarations.Events
{
    public interface IMediaPlayerEvents
    {
        event EventHandler<MediaPlayerPositionChanged> PlayerPositionChanged;
        event EventHandler<MediaPlayerTimeChanged> TimeChanged;
        event EventHandler MediaEnded;
        event EventHandler PlayerStopped;
    }

    public class MediaPlayerTimeChanged : EventArgs
    {
        public MediaPlayerTimeChanged(long newTime) { NewTime = newTime; }
        public long NewTime { get; private set; }
    }

    public class MediaPlayerPositionChanged : EventArgs
    {
        public MediaPlayerPositionChanged(float newPosition) { NewPosition = newPosition; }
        public float NewPosition { get; private set; }
    }
}
