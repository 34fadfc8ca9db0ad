/*
 * On Awake, sends the client back to scene 0 if it has no Photon connection, and otherwise
 * network-instantiates the player prefab here. Leaving the room or losing the connection also
 * loads scene 0.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class workeringame : MonoBehaviour
{
    public Transform playerPrefab;

    public virtual void Awake()
    {
        if (!PhotonNetwork.connected) Application.LoadLevel(0);
        else PhotonNetwork.Instantiate(playerPrefab.name, transform.position, Quaternion.identity, 0);
    }

    public virtual void OnGUI()
    {
        // Leaving is asynchronous, and the scene change happens in OnLeftRoom.
        if (GUILayout.Button("Return to Lobby", new GUILayoutOption[0])) PhotonNetwork.LeaveRoom();
    }

    public virtual void OnLeftRoom()
        => Application.LoadLevel(0);

    public virtual void OnDisconnectedFromPhoton()
        => Application.LoadLevel(0);

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
