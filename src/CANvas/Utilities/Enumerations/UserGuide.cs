namespace CANvas.Utilities.Enumerations
{
    /// <summary>
    /// The web guides the windows link to, in the order of Globals.WebsiteGuides.
    /// </summary>
    public enum UserGuide
    {
        ProductManual,
        CANBUSIntro,
        OBD2Intro,
        J1939Intro,
        CLGetStarted,
        WiFiIntro,
        CANvasCL3000,
        PortForward,
        VehicleTelematics,
        FTPAutoPush,
        TransmitMessagesOBD2,
        SteamOBD2ViaWireshark,
        SniffCANDataInWireshark,
        DBCConverterInWireshark,
        ScaleMergeDownsample,
        ReFormatToOtherFormat,
        OBD2LogAndConvert,
        CANvasAutoConvert
    }
}
