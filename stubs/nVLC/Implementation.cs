// Stand-in for the nVLC wrapper of a media engine. It shows and sounds nothing: the player keeps
// what it is given (the opened media's path, playing or not, volume, mute, position, rate), and the
// events are raised by Stop, or by a caller through Raise… as the engine does while it plays.
using System;
using Declarations;
using Declarations.Events;
using Declarations.Media;
using Declarations.Players;

namespace Implementation
{
    public class MediaPlayerFactory : IMediaPlayerFactory
    {
        public MediaPlayerFactory(bool findLibvlc, bool useCustomStringMarshaller) { }

        public T CreatePlayer<T>() where T : IPlayer
        {
            return (T)(IPlayer)new DiskPlayer();
        }

        public T CreateMedia<T>(string input) where T : IMedia
        {
            return (T)(IMedia)new MediaFromFile(input);
        }
    }

    public class MediaFromFile : IMediaFromFile
    {
        public MediaFromFile(string input) { Input = input; }
        public string Input { get; private set; }
        public void Parse(bool aSync) { }
    }

    public class DiskPlayer : IDiskPlayer
    {
        readonly MediaPlayerEvents events = new MediaPlayerEvents();
        public IMediaPlayerEvents Events { get { return events; } }
        public IntPtr WindowHandle { get; set; }
        public int Volume { get; set; }
        public bool Mute { get; set; }
        public float Position { get; set; }
        public float PlaybackRate { get; set; } = 1.0f;
        public IMedia Media { get; private set; }
        public bool IsPlaying { get; private set; }

        public void ToggleMute() { Mute = !Mute; }
        public void Open(IMedia media) { Media = media; Position = 0; }
        public void Play() { IsPlaying = Media != null; }
        public void Pause() { IsPlaying = false; }

        public void Stop()
        {
            IsPlaying = false;
            Position = 0;
            events.RaisePlayerStopped();
        }
    }

    public class MediaPlayerEvents : IMediaPlayerEvents
    {
        public event EventHandler<MediaPlayerPositionChanged> PlayerPositionChanged;
        public event EventHandler<MediaPlayerTimeChanged> TimeChanged;
        public event EventHandler MediaEnded;
        public event EventHandler PlayerStopped;

        public void RaisePositionChanged(float newPosition)
        {
            PlayerPositionChanged?.Invoke(this, new MediaPlayerPositionChanged(newPosition));
        }

        public void RaiseTimeChanged(long newTime)
        {
            TimeChanged?.Invoke(this, new MediaPlayerTimeChanged(newTime));
        }

        public void RaiseMediaEnded()
        {
            MediaEnded?.Invoke(this, EventArgs.Empty);
        }

        public void RaisePlayerStopped()
        {
            PlayerStopped?.Invoke(this, EventArgs.Empty);
        }
    }
}
