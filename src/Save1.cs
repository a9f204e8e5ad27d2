using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Save slot 1: whether save1.dat exists, and when it was written.
/// </summary>
public class Save1 : MonoBehaviour
{
    public bool isSaved;
    public DateTime date;

    void Start()
    {
        isSaved = File.Exists("save1.dat");
    }
}
