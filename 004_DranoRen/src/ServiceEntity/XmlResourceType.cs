namespace DranoRen.ServiceEntity
{
    /// <summary>
    /// Values start at 1, so a default zero matches no named member.
    /// </summary>
    public enum XmlResourceType
    {
        FileStream = 1,
        StringStream = 2
    }
}
