/*
 * Signs a user in by matching the posted name and password against the users table. It then stores
 * the user's name, type and organization in the session and redirects to Home/Index.
 */
using System;
using System.Linq;
using ElnoTix.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace ElnoTix.Controllers
{
    public class AccountController : Controller
    {
        private MyDBContext myDbcontext;

        public AccountController(MyDBContext Context)
        {
            myDbcontext = Context;
        }

        [HttpGet]
        public IActionResult Login()
        {
            return View();
        }

        [HttpPost]
        public IActionResult Login(Users user, string command)
        {
            // The Clear button posts the same form; clearing ModelState makes the view render
            // empty fields instead of the posted values.
            if (command == "Clear")
            {
                ModelState.Clear();
                return View();
            }

            if (string.IsNullOrEmpty(user.user_name) || string.IsNullOrEmpty(user.user_password))
            {
                ViewBag.Status = "EMPTY";
                return View(user);
            }

            try
            {
                // Matches both columns in one query, so a wrong name and a wrong password both end
                // in FAILURE.
                var found = myDbcontext.users.FirstOrDefault(u => u.user_name == user.user_name && u.user_password == user.user_password);
                if (found == null)
                {
                    ViewBag.Status = "FAILURE";
                    return View(user);
                }

                HttpContext.Session.SetString("username", found.user_name);
                HttpContext.Session.SetInt32("user_type_id", found.user_type_id);
                HttpContext.Session.SetInt32("user_organization_id", found.user_organization_id);
                return RedirectToAction("Index", "Home");
            }
            catch (Exception)
            {
                // Any exception, such as an unreachable database, shows ERROR on the login page
                // instead of reaching the error handler.
                ViewBag.Status = "ERROR";
                return View(user);
            }
        }
    }
}
