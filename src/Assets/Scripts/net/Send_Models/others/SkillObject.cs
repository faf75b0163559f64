/*
 * Serializable pair of a skill id and an elapsed frame count; the empty constructor allows
 * creation without arguments.
 */
namespace rot.net.model.send
{
    [System.Serializable]
    public class Skill
    {
        public int id;
        public int elapsedFrames;
        public Skill() { }

        public Skill(int id, int elapsedFrames)
        {
            this.id = id;
            this.elapsedFrames = elapsedFrames;
        }
    }
}
