// A plain stand-in for Unity's engine: the legacy network layer (players, network views,
// Network.Instantiate and its records, state streams), with no real peers; the host plays the remote
// side through Engine.NetworkInstantiate, Engine.Disconnect and Engine.NetworkState. Not Unity's code.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct NetworkPlayer
    {
        readonly int index;
        public NetworkPlayer(int index) { this.index = index; }
        public static bool operator ==(NetworkPlayer a, NetworkPlayer b) { return a.index == b.index; }
        public static bool operator !=(NetworkPlayer a, NetworkPlayer b) { return a.index != b.index; }
        public override bool Equals(object o) { return o is NetworkPlayer p && p == this; }
        public override int GetHashCode() { return index; }
        public override string ToString() { return index.ToString(); }
    }

    public struct NetworkMessageInfo
    {
        public NetworkPlayer sender;
    }

    // A state update: writing stores each serialized value, reading replaces it with the next stored one.
    public class BitStream
    {
        readonly Queue<object> values;
        internal BitStream(bool writing, params object[] state) { isWriting = writing; values = new Queue<object>(state); }

        public bool isWriting { get; private set; }
        public void Serialize(ref Vector3 value) { Serialize<Vector3>(ref value); }
        public void Serialize(ref Quaternion value) { Serialize<Quaternion>(ref value); }
        void Serialize<T>(ref T value)
        {
            if (isWriting) values.Enqueue(value);
            else value = (T)values.Dequeue();
        }
    }

    public class NetworkView : Behaviour
    {
        public NetworkPlayer owner;
        public bool isMine { get { return owner == Network.player; } }
    }

    public static class Network
    {
        /// <summary>
        /// A fixed index 0 in this stub. In Unity, the local player's identity comes from the
        /// running network session.
        /// </summary>
        public static NetworkPlayer player { get { return new NetworkPlayer(0); } }

        class Record { public NetworkPlayer owner; public int group; public GameObject made; }
        static readonly List<Record> records = new List<Record>();

        internal static void Clear() { records.Clear(); }

        public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
        {
            return Make(player, prefab, position, rotation, group);
        }

        internal static Object Make(NetworkPlayer owner, Object prefab, Vector3 position, Quaternion rotation, int group)
        {
            Object made = Object.Instantiate(prefab, position, rotation);
            GameObject go = made is Component c ? c.gameObject : (GameObject)made;
            foreach (var view in go.GetComponents<NetworkView>()) view.owner = owner;
            records.Add(new Record { owner = owner, group = group, made = go });
            go.SendMessage("OnNetworkInstantiate", new NetworkMessageInfo { sender = owner });
            return made;
        }

        public static void RemoveRPCs(NetworkPlayer playerToRemove, int group)
        {
            // This only drops this stub's instantiate records for that owner and group. Unity
            // removes that player's buffered RPCs in the group from the server's buffer.
            records.RemoveAll(r => r.owner == playerToRemove && r.group == group);
        }

        public static void DestroyPlayerObjects(NetworkPlayer playerToDestroy)
        {
            foreach (var view in Engine.objects.SelectMany(g => g.GetComponents<NetworkView>()).ToList())
                if (view.owner == playerToDestroy) Object.Destroy(view.gameObject);
        }
    }
}
