/*
 * Declares an empty attribute class that can be applied to any code element.
 */
using System;

[AttributeUsage(AttributeTargets.All)]
class GcObfuscationAttribute : Attribute { }
