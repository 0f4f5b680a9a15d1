/*
 * Holds a timed effect: its type, magnitude, remaining time and an on/off flag.
 */
namespace HornSwaggerRTS
{
    public class Payload
    {
        
        public PayloadType type;
        public float magnitude;
        public float timeLeft;
        public bool isActive;

        public Payload(PayloadType type, float magnitude, float timeLeft, bool isActive)
        {
            this.type = type;
            this.magnitude = magnitude;
            this.timeLeft = timeLeft;
            this.isActive = isActive;
        }

        /// <summary>
        /// timeLeft is not clamped, so it can fall below zero; callers compare it themselves.
        /// </summary>
        public void decrementTimeLeft(float time)
        {
            this.timeLeft -= time;
        }

        public void Activate()
        {
            isActive = true;
        }

        public void Deactivate()
        {
            isActive = false;
        }
    }
}
