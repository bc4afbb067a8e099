// Stand-in for Plugin.SimpleAudioPlayer: a played sound prints one line on the text screen.
using Plataforma;

namespace Plugin.SimpleAudioPlayer
{
    public interface ISimpleAudioPlayer
    {
        bool Load(string fileName);
        void Play();
    }

    public static class CrossSimpleAudioPlayer
    {
        public static ISimpleAudioPlayer Current { get; } = new Reproductor();

        class Reproductor : ISimpleAudioPlayer
        {
            string archivo;
            public bool Load(string fileName) { archivo = fileName; return true; }
            public void Play() => Telefono.Aviso("[sonido] " + archivo);
        }
    }
}
