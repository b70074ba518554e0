using System;
using System.Configuration;
using System.IO;
using System.Web.Hosting;
using time.track.logic;

public class TimeTrackLogic
{
    public Logic Logic { get; }
    public string PicturesPath { get; }
    public string PicturesUrl { get; }

    public TimeTrackLogic(string userLogin)
    {
        Logic = new Logic(userLogin);
        PicturesPath = HostingEnvironment.MapPath(ConfigurationManager.AppSettings["PicturesPath"] ?? "~/") ?? "";
        if (PicturesPath != "")
        {
            Directory.CreateDirectory(PicturesPath);
        }
        PicturesUrl = ConfigurationManager.AppSettings["PicturesUrl"] ?? "";
    }
}
