using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Save slot 3: whether save3.dat exists, and when it was written.
/// </summary>
public class Save3 : MonoBehaviour
{
    public bool isSaved;
    public DateTime date;

    void Start()
    {
        isSaved = File.Exists("save3.dat");
    }
}
