using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Save slot 2: whether save2.dat exists, and when it was written.
/// </summary>
public class Save2 : MonoBehaviour
{
    public bool isSaved;
    public DateTime date;

    void Start()
    {
        isSaved = File.Exists("save2.dat");
    }
}
