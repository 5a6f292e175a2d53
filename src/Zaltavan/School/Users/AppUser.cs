/*
 * User entity with user name, display name and email, and a DTO of the same fields used in
 * navigation views.
 */
using System;

namespace Zaltavan.School.Users;

public class AppUser
{
    public Guid Id { get; set; }

    public string UserName { get; set; }

    public string Name { get; set; }

    public string Email { get; set; }
}

public class AppUserDto : Volo.Abp.Application.Dtos.EntityDto<Guid>
{
    public string UserName { get; set; }

    public string Name { get; set; }

    public string Email { get; set; }
}
