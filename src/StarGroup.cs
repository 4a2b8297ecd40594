/*
 * Holds a star group object together with its name and container name, all set by the constructor.
 */
using UnityEngine;

public class StarGroup : MonoBehaviour
{
    public string Name;
    public string Container;
    public GameObject stargroup;

    public StarGroup(GameObject _stargroup, string _name, string _containername)
    {
        Name = _name;
        stargroup = _stargroup;
        Container = _containername;
    }
}
