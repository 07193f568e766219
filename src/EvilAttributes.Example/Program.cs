using System;
using System.Collections.Generic;

namespace EvilAttributes.Example
{
    /// <summary>
    /// Shows the rule attributes at work on an entity that checks itself, and on a plain object.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// An entity that checks its own rules.
        /// </summary>
        private class Order : EvilBaseEntity
        {
            [ValidateRequired("Customer is required.")]
            public string Customer;

            [ValidateRegex(@"^[^@\s]+@[^@\s]+\.[a-z]{2,}$", "Email is not an email address.")]
            public string Email;

            [ValidatePositiveNumber("Quantity must be a positive number.")]
            public int Quantity;

            public DateTime Ordered;

            [ValidateDateOccursAfter("Ordered", "Shipped must be after Ordered.")]
            public DateTime Shipped;
        }

        /// <summary>
        /// A plain class, checked from outside by EvilValidator.
        /// </summary>
        private class Address
        {
            [ValidateMaxLength(5, "ZipCode has a max length of 5.")]
            public string ZipCode = "432101";
        }

        /// <summary>
        /// Validates a bad order, a good order and an address, and prints what each call reports.
        /// </summary>
        public static void Main()
        {
            Order badOrder = new Order { Customer = "", Email = "nobody", Quantity = 0, Ordered = DateTime.Today, Shipped = DateTime.Today };
            Print("Bad order", badOrder.IsValid(), badOrder.ValidationErrors);

            Order goodOrder = new Order { Customer = "Ann", Email = "ann@example.com", Quantity = 2, Ordered = DateTime.Today, Shipped = DateTime.Today.AddDays(1) };
            Print("Good order", goodOrder.IsValid(), goodOrder.ValidationErrors);

            EvilValidator validator = new EvilValidator(new Address());
            Print("Address", validator.IsValid(), validator.ValidationErrors);
        }

        private static void Print(string name, bool isValid, IList<string> validationErrors)
        {
            Console.WriteLine(name + ": " + (isValid ? "valid" : "not valid"));
            foreach (string message in validationErrors)
            {
                Console.WriteLine("  " + message);
            }
        }
    }
}
