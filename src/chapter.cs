/*
 * Component holding a public chapterID and an empty ChapterStart method.
 */
using UnityEngine;
using DoozyUI;

class Chapter : MonoBehaviour
{
    public int chapterID;

    public void ChapterStart()
    {
    }
}
