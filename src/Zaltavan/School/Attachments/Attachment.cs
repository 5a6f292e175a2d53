/*
 * A file name and URL attached to any entity by EntityType and EntityId.
 */
using System;

namespace Zaltavan.School.Attachments;

public class Attachment
{
    public Guid Id { get; set; }

    public string FileName { get; set; }

    public string Url { get; set; }

    public string EntityType { get; set; }

    public Guid EntityId { get; set; }
}
