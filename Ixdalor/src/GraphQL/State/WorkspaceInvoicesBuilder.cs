using System;
using System.Text.Json;
using System.Collections.Generic;
using StrawberryShake.Serialization;
using StrawberryShake.Json;
using System.Linq;

#nullable enable

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Build operation results from serialized data of the WorkspaceInvoices operation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class WorkspaceInvoicesBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IWorkspaceInvoicesResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::Ixdalor.GraphQL.InvoiceStatus> _invoiceStatusParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<int, int> _intParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;

        public WorkspaceInvoicesBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IWorkspaceInvoicesResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ??
                throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _invoiceStatusParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.InvoiceStatus>("InvoiceStatus") ??
                throw new global::System.ArgumentException("No serializer for type `InvoiceStatus` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ??
                throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ??
                throw new global::System.ArgumentException("No serializer for type `String` found.");
            _intParser = serializerResolver.GetLeafValueParser<int, int>("Int") ??
                throw new global::System.ArgumentException("No serializer for type `Int` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ??
                throw new global::System.ArgumentException("No serializer for type `DateTime` found.");
        }

        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IWorkspaceInvoicesResult> ResultDataFactory
        {
            get;
        }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(
            JsonElement obj)
        {
            return new global::Ixdalor.GraphQL.State.WorkspaceInvoicesResultInfo(Deserialize_NonNullableIWorkspaceInvoices_Workspace(obj.GetPropertyOrNull("workspace")));
        }

        private global::Ixdalor.GraphQL.State.WorkspaceData Deserialize_NonNullableIWorkspaceInvoices_Workspace(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? typeName = obj.Value.ValueKind != global::System.Text.Json.JsonValueKind.Null
               ? obj.Value.GetProperty("__typename").GetString()
               : throw new global::System.ArgumentNullException();

            if (typeName?.Equals("Workspace", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.WorkspaceData(
                    typeName,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    invoices: Deserialize_NonNullableIWorkspaceInvoices_Workspace_InvoicesNonNullableArray(obj.GetPropertyOrNull("invoices")));
            }

            throw new global::System.NotSupportedException();
        }
        
        private global::System.Guid Deserialize_NonNullableGuid(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _uUIDParser.Parse(obj.Value.GetString());
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.InvoiceData> Deserialize_NonNullableIWorkspaceInvoices_Workspace_InvoicesNonNullableArray(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.InvoiceData>();
            foreach (JsonElement element in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableIWorkspaceInvoices_Workspace_Invoices(element));
            }

            return list;
        }
        
        private global::Ixdalor.GraphQL.State.InvoiceData Deserialize_NonNullableIWorkspaceInvoices_Workspace_Invoices(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? typeName = obj.Value.ValueKind != global::System.Text.Json.JsonValueKind.Null
               ? obj.Value.GetProperty("__typename").GetString()
               : throw new global::System.ArgumentNullException();

            if (typeName?.Equals("Invoice", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.InvoiceData(
                    typeName,
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("id")),
                    Deserialize_NonNullableInvoiceStatus(obj.GetPropertyOrNull("status")),
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("total")),
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("amountDue")),
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("amountPaid")),
                    Deserialize_DateTimeOffset(obj.GetPropertyOrNull("paymentDate")),
                    Deserialize_String(obj.GetPropertyOrNull("paymentMethodLast4")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("pdfDownloadUrl")),
                    Deserialize_NonNullableIWorkspaceInvoices_Workspace_Invoices_LineItemsNonNullableArray(obj.GetPropertyOrNull("lineItems")));
            }

            throw new global::System.NotSupportedException();
        }

        private string Deserialize_NonNullableString(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _stringParser.Parse(obj.Value.GetString());
        }

        private global::Ixdalor.GraphQL.InvoiceStatus Deserialize_NonNullableInvoiceStatus(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _invoiceStatusParser.Parse(obj.Value.GetString());
        }

        private int Deserialize_NonNullableInt32(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _intParser.Parse(obj.Value.GetInt32());
        }

        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            return _dateTimeParser.Parse(obj.Value.GetString());
        }

        private string? Deserialize_String(JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            return _stringParser.Parse(obj.Value.GetString());
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.InvoiceLineItemData> Deserialize_NonNullableIWorkspaceInvoices_Workspace_Invoices_LineItemsNonNullableArray(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.InvoiceLineItemData>();
            foreach (JsonElement element in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableIWorkspaceInvoices_Workspace_Invoices_LineItems(element));
            }

            return list;
        }
        
        private global::Ixdalor.GraphQL.State.InvoiceLineItemData Deserialize_NonNullableIWorkspaceInvoices_Workspace_Invoices_LineItems(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? typeName = obj.Value.ValueKind != global::System.Text.Json.JsonValueKind.Null
               ? obj.Value.GetProperty("__typename").GetString()
               : throw new global::System.ArgumentNullException();

            if (typeName?.Equals("InvoiceLineItem", global::System.StringComparison.Ordinal) == true)
            {
                return new global::Ixdalor.GraphQL.State.InvoiceLineItemData(
                    typeName,
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("id")),
                    Deserialize_String(obj.GetPropertyOrNull("description")),
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("quantity")),
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("amount")),
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("currency")));
            }

            throw new global::System.NotSupportedException();
        }
    }
}
