// Stand-in for the Unity engine: art and sound. Sprites and clips are named blank placeholders
// (the game's art is not here); what an Animator or AudioSource does is noted as a change.
namespace UnityEngine
{
    public class Sprite : Object
    {
        public Sprite(string name) : base(name) { }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) : base(name) { }
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Engine.Change(name, "plays " + clip.name);
        }
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name)
        {
            Engine.Change(gameObject.name, "> " + name);
        }
    }
}
