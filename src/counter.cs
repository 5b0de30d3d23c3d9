using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Collects the company names and values the player types and logs the full list after each save.
/// </summary>
public class counter : MonoBehaviour {
    public static string name1;// собранное название корпорации из инпута
    public static int value1;    // собранная оценка выручки корпорации из инпута
    /// <summary>
    /// Counts every save, across instances and scene loads; lineMaker spaces the lines by it.
    /// </summary>
    public static int length; // размер списка наших корпораций
    public List<string> nameArray; // динамический массив для имен корпораций набраных игроком
    public List<int> valueArray; //динемический массив для цифр корпораций набраных игроком
    public void saveButton()
    {
        nameArray.Add(name1);
        valueArray.Add(value1);
        length++;
        inputer.menuS = 1;
        for (int i = 0; i < nameArray.Count; i++)
        {
            Debug.Log(i + " element: " + (nameArray[i]) + " . Value: " + (valueArray[i]));
        }

    }
}
