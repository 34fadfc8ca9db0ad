// Stand-in for the Photon networking client (not the real one): one local client and no
// server. RPCs to All or AllBuffered run the [RPC] method on this client's copy; Others reach
// nobody, since no other client runs here. Prefabs are assets and not in the project, so
// PhotonNetwork.Instantiate makes a blank placeholder object of that name with a PhotonView.
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView => GetComponent<PhotonView>();
    }
}

public enum PhotonTargets { All, Others, AllBuffered }

public class PhotonView : Photon.MonoBehaviour
{
    public bool isMine = true;

    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        if (target != PhotonTargets.All && target != PhotonTargets.AllBuffered) return;
        bool received = false;
        foreach (UnityEngine.MonoBehaviour b in gameObject.components.OfType<UnityEngine.MonoBehaviour>().ToArray())
            foreach (MethodInfo m in b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (m.Name == methodName && m.IsDefined(typeof(RPC), true) && m.GetParameters().Length == parameters.Length)
                {
                    m.Invoke(b, parameters);
                    received = true;
                }
        if (!received) Debug.LogError("PhotonView with ID has no method \"" + methodName + "\" marked with the [RPC] attribute");
    }
}

public static class PhotonNetwork
{
    public static bool connected;

    public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, int group)
    {
        GameObject made = new GameObject(prefabName);
        made.transform.position = position;
        made.transform.rotation = rotation;
        made.AddComponent<PhotonView>();
        return made;
    }

    public static void Destroy(GameObject targetGo) => Object.Destroy(targetGo);

    /// <summary>Leaving is at once here: OnLeftRoom goes to every active object.</summary>
    public static void LeaveRoom()
    {
        foreach (GameObject g in Engine.objects.Where(g => g.activeInHierarchy).ToArray())
            Engine.Send(g, "OnLeftRoom", null, false, false);
    }
}
