using System;
using System.Configuration;
using time.track.logic;

public class TimeTrackLogic
{
    public Logic Logic { get; }
    public string PicturesPath { get; }
    public string PicturesUrl { get; }

    public TimeTrackLogic(string userLogin)
    {
        Logic = new Logic(userLogin);
        PicturesPath = ConfigurationManager.AppSettings["PicturesPath"] ?? "";
        PicturesUrl = ConfigurationManager.AppSettings["PicturesUrl"] ?? "";
    }
}
