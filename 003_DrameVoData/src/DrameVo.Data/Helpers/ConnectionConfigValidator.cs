/*
 * Validates a JSON connection configuration by deserialising it to a runtime type and checking the
 * object: each enum-typed public property must hold a declared value, and the type may add its own
 * check through IHasAdditionalConnectionConfigurationValidation. Errors are gathered in a list and
 * joined into one message, which the finally block writes to the out parameter on every exit.
 */
using System.Reflection;
using System.Text.Json;
using DrameVo.Data.Interfaces;

namespace DrameVo.Data.Helpers;

public static class ConnectionConfigValidator
{
    public static bool TryValidateJsonConfig(string json, Type configType, JsonSerializerOptions options, out string? errorMessage)
    {
        var errors = new List<string>();
        try
        {
            // A JSON null literal gives a null instance and an early false; numeric JSON can place
            // undeclared values in enum properties, which the next check reports.
            var instance = JsonSerializer.Deserialize(json, configType, options);
            if (instance == null)
            {
                errors.Add("Configuration could not be deserialized.");
                return false;
            }

            // Both checks run, so an enum error and an additional-validation reason can appear
            // together, joined with ". ".
            if (!AllEnumPropertiesAreDefined(instance, out var error) && !string.IsNullOrWhiteSpace(error))
            {
                errors.Add(error);
            }
            if (instance is IHasAdditionalConnectionConfigurationValidation additionalConfigValidator && !additionalConfigValidator.AdditionalValidationIsOk())
            {
                errors.Add(additionalConfigValidator.GetInvalidReason() ?? "The Configuration is not valid, but it could not be determined why.");
            }

            return errors.Count == 0;
        }
        catch (JsonException exception)
        {
            // Deserialisation or reflection failures become false with a message from
            // JsonErrorMessageHelper instead of reaching the caller.
            errors.Add(JsonErrorMessageHelper.GetUserFriendlyJsonErrorMessage(exception.Message));
            return false;
        }
        catch (Exception exception)
        {
            errors.Add(JsonErrorMessageHelper.GetUserFriendlyJsonErrorMessage(exception.Message));
            return false;
        }
        finally
        {
            // Runs after the return value is set, so errorMessage is null exactly when no error
            // was recorded.
            errorMessage = errors.Count > 0 ? string.Join(". ", errors) : null;
        }
    }

    /// <summary>
    /// Checks only the object's own public properties, not nested objects, and stops at the first
    /// value Enum.IsDefined rejects, including combined flag values with no member of their own;
    /// null nullable enums pass.
    /// </summary>
    public static bool AllEnumPropertiesAreDefined(object obj, out string error)
    {
        var properties = obj.GetType().GetProperties();
        foreach (var prop in properties)
        {
            var propType = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
            if (propType.IsEnum)
            {
                var value = prop.GetValue(obj);
                if (value != null && !Enum.IsDefined(propType, value))
                {
                    var allowed = string.Join(", ", Enum.GetNames(propType));
                    error = $"Invalid value '{value}' for enum property '{prop.Name}' of type '{propType.Name}'. Valid options are: {allowed}.";
                    return false;
                }
            }
        }

        error = null;
        return true;
    }
}
