/*
 * A plain data record for one YouTuber entry; ToString puts every property into one bracketed
 * line.
 */
using System;
using UnityEngine;
public class Youtubers
{
    public int Id {get;set;}
    public string Name { get; set; }
    public int Subs { get; set; }
    public int Like {get; set;}
    public string DateLike {get; set;}
    public string Categories {get; set;}
    public string YTLink {get; set;}
    public int Version { get; set; }
    public override string ToString()
    {
        return string.Format("[Person: id={0}, Name={1},  Subs={2}, Like={3}, DateLike={4}, Categories={5}, YTLink={6}, Version={7}]", Id, Name,  Subs, Like,DateLike, Categories, YTLink, Version);
    }
}
