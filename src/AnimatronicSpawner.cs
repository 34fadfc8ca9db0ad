/*
 * Shows a picker of five image buttons while this client has no spawned character, then
 * network-instantiates the chosen prefab and keeps it in myPlayer. Once myPlayer is set, the
 * picker stops drawing and the overview camera is turned off, so the camera is on only while the
 * picker shows. The security character spawns at a random point from pos, and the four others
 * spawn at fixed world positions. When a player disconnects, its buffered RPCs and network objects
 * are removed.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class AnimatronicSpawner : MonoBehaviour
{
    public GameObject playerPrefab;

    public GameObject fredPrefab;

    public GameObject chicaPrefab;

    public GameObject bonniePrefab;

    public GameObject foxyPrefab;

    /// <summary>
    /// Spawn points for the security character. It needs at least one entry, because an empty array
    /// still yields index 0.
    /// </summary>
    public Transform[] pos;

    /// <summary>
    /// Null until a button spawns a character. Whether it is set decides if the picker is drawn.
    /// </summary>
    private GameObject myPlayer;

    private bool isConnected;

    public Camera cam;

    public Texture Bear;

    public Texture Chikn;

    public Texture BonnieIcon;

    public Texture Security;

    public Texture FoxyIcon;

    public GUIStyle tStyle = new GUIStyle();

    public virtual void Start()
    {
        cam.enabled = false;
    }

    public virtual void OnGUI()
    {
        if (!myPlayer)
        {
            cam.enabled = true;

            // All buttons share x at 45.5% of screen width, a width of 10% and a height of
            // Screen.height / 5 (integer division). They are stacked by y at 1.7%, 21.2%, 41%,
            // 60.5% and 80%. On 1920x1080 each button is 192x216 px at x 873.6.
            if (GUI.Button(new Rect(Screen.width * 0.455f, Screen.height * 0.41f, Screen.width * 0.1f, Screen.height / 5), Security)) Spawn();
            if (GUI.Button(new Rect(Screen.width * 0.455f, Screen.height * 0.212f, Screen.width * 0.1f, Screen.height / 5), Bear)) SpawnFreddy();
            if (GUI.Button(new Rect(Screen.width * 0.455f, Screen.height * 0.605f, Screen.width * 0.1f, Screen.height / 5), Chikn)) SpawnChica();
            if (GUI.Button(new Rect(Screen.width * 0.455f, Screen.height * 0.017f, Screen.width * 0.1f, Screen.height / 5), BonnieIcon)) SpawnBonnie();
            if (GUI.Button(new Rect(Screen.width * 0.455f, Screen.height * 0.8f, Screen.width * 0.1f, Screen.height / 5), FoxyIcon)) SpawnFox();

        }
        else if (myPlayer)
        {
            cam.enabled = false;
        }
    }

    public virtual void Spawn()
    {
        // Integer Random.Range excludes the upper bound, so with three points the index is 0, 1 or
        // 2.
        int number = UnityEngine.Random.Range(0, pos.Length);
        myPlayer = (GameObject)RuntimeServices.Coerce(Network.Instantiate(playerPrefab, pos[number].position, transform.rotation, 0), typeof(GameObject));
    }

    public virtual void SpawnFreddy()
        => myPlayer = (GameObject)RuntimeServices.Coerce(Network.Instantiate(fredPrefab, new Vector3(0.5f, 0, -4), transform.rotation, 0), typeof(GameObject));

    public virtual void SpawnChica()
        => myPlayer = (GameObject)RuntimeServices.Coerce(Network.Instantiate(chicaPrefab, new Vector3(0.5f, 0, -1.5f), transform.rotation, 0), typeof(GameObject));

    public virtual void SpawnBonnie()
        => myPlayer = (GameObject)RuntimeServices.Coerce(Network.Instantiate(bonniePrefab, new Vector3(1, 0, -1.5f), transform.rotation, 0), typeof(GameObject));

    public virtual void SpawnFox()
        => myPlayer = (GameObject)RuntimeServices.Coerce(Network.Instantiate(foxyPrefab, new Vector3(18.136f, -6.71f, -12.15f), transform.rotation, 0), typeof(GameObject));

    public virtual void OnPlayerDisconnected(NetworkPlayer player)
    {
        Debug.Log(RuntimeServices.op_Addition("Clean up after player ", player));
        // Clears that player's buffered RPCs so that later joiners do not replay them, then
        // destroys the objects it instantiated.
        Network.RemoveRPCs(player);
        Network.DestroyPlayerObjects(player);
    }

    public virtual void Main()
    {
        UnityEngine.Object.DontDestroyOnLoad(gameObject);
    }
}
