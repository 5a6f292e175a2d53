/*
 * A plain data holder with a name and a birth date, and no behavior.
 */
using System;

namespace Zaltavan.School.Models.Test;

public class TestModel
{
    public string Name { get; set; }
    
    public DateTime BirthDate { get; set; }
}
