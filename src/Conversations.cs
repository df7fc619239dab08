using System;

/// <summary>
/// A conversation of the companion: the mood it is for, and its lines.
/// </summary>
[Serializable]
public class Conversations
{
    public string id;
    public Line[] lines;
}
