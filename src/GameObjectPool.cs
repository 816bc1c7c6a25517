using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the spent quantums or swarms of one solar system for reuse. Spawn hands out a pooled object,
/// or a new one once the pool is empty, so it never returns null; DestroyLike takes an object back
/// instead of destroying it.
/// </summary>
public class GameObjectPool
{
    private Universe universe;
    private SolarSystem solarSystem;
    private Common.GameObjectType type;
    private Stack<GameObject> pool = new Stack<GameObject>();
    // Swarm ids count up per pool, so every swarm of a system has its own id.
    private int lastSwarmID = 0;

    /// <summary>
    /// Fills the pool with size objects of the given type, made from the universe templates.
    /// </summary>
    public void Init(Universe universe, SolarSystem solarSystem, bool isPlayerOwner, Common.GameObjectType type, int size)
    {
        this.universe = universe;
        this.solarSystem = solarSystem;
        this.type = type;

        for (int i = 0; i < size; i++)
        {
            DestroyLike(Common.CreateGameObject(type, universe), true);
        }
    }

    /// <summary>
    /// Returns an active object that belongs to the pool's solar system: a quantum with the
    /// system's texture, sent back to its orbit state as Start would, or a swarm with a new id.
    /// </summary>
    public GameObject Spawn()
    {
        GameObject spawned = pool.Count > 0 ? pool.Pop() : Common.CreateGameObject(type, universe);

        spawned.SetActive(true);
        spawned.GetComponent<IDisposedProperty>().SetDisposed(false);

        if (type == Common.GameObjectType.QUANTUM)
        {
            Quantum quantum = spawned.GetComponent<Quantum>();
            quantum.SetSolarSystem(solarSystem);
            quantum.quantumStatus = Quantum.MovementType.GOINGTOORBIT;
            spawned.GetComponent<SpriteRenderer>().sprite = solarSystem.quantumTexture;
        }
        else if (type == Common.GameObjectType.SWARM)
        {
            spawned.GetComponent<Swarm>().SetID(++lastSwarmID);
        }

        return spawned;
    }

    /// <summary>
    /// Takes the object back like a Destroy would: it is marked disposed, its pending invokes are
    /// cancelled and it is deactivated. With resetParent it also leaves the sun or swarm that held
    /// it, which may be destroyed later, for the universe.
    /// </summary>
    public void DestroyLike(GameObject gameObject, bool resetParent)
    {
        if (pool.Contains(gameObject))
        {
            return;
        }

        gameObject.GetComponent<IDisposedProperty>().SetDisposed(true);
        foreach (MonoBehaviour behaviour in gameObject.GetComponents<MonoBehaviour>())
        {
            behaviour.CancelInvoke();
        }

        if (resetParent)
        {
            gameObject.transform.parent = universe.transform;
        }

        gameObject.SetActive(false);
        pool.Push(gameObject);
    }
}
