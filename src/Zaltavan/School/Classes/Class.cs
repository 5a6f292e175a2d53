/*
 * A named class with an optional ClassCategory; the nullable key makes the link optional.
 */
using System;

namespace Zaltavan.School.Classes;

public class Class
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public Guid? ClassCategoryId { get; set; }

    public ClassCategory ClassCategory { get; set; }
}
