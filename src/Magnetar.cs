using UnityEngine;

/// <summary>
/// Neutron star that pulses every pulseDuration seconds. Each pulse destroys quantums through
/// Universe.DestroyQuantumsDueToMagnetar; the AI reads isMagnetarNearToExplode to hold back its
/// swarms just before a pulse.
/// </summary>
public class Magnetar : MonoBehaviour
{
    public float secondsOfWarningBeforePulse = 5f;

    private Universe universe;
    private float pulseDuration;
    private float nextPulseTime;

    /// <summary>
    /// The magnetar is created at the universe origin, so it is moved to its position here.
    /// </summary>
    public void Init(Universe universe, Vector2 position, float pulseDuration)
    {
        this.universe = universe;
        this.pulseDuration = pulseDuration;
        transform.position = position;

        nextPulseTime = Time.time + pulseDuration;
        InvokeRepeating("Pulse", pulseDuration, pulseDuration);
    }

    private void Pulse()
    {
        nextPulseTime = Time.time + pulseDuration;

        GetComponentInChildren<Animator>().Play("MagnetarPulse");
        universe.SunBoom2Effect();
        universe.DestroyQuantumsDueToMagnetar(transform.position);
    }

    public bool isMagnetarNearToExplode()
    {
        return nextPulseTime - Time.time <= secondsOfWarningBeforePulse;
    }
}
