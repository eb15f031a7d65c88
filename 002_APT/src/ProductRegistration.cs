/*
 * Builds a one-entry list of product identifiers stamped with the running assembly's version. It
 * publishes the list to the static WProduct.ProductIDs, then sets up the temporary file location.
 */
using System;
using System.Collections.Generic;
using AldaTor;

internal sealed class ProductRegistration
{
    protected List<WProductID> ProductIds = new List<WProductID>();
    public ProductRegistration()
    {
        string e = System.Convert.ToString(System.Reflection.Assembly.GetExecutingAssembly( ).GetName( ).Version);
        ProductIds.Add(new WProductID(0, 1, StringResolver.ResolveString(1740116625), e, 30, StringResolver.ResolveString(1740116710), StringResolver.ResolveString(1740116537), StringResolver.ResolveString(1740116596)));
        WProduct.ProductIDs = ProductIds;
        WTemporaryFileLocation.CreateLocation();
    }
    public List<WProductID> GetProductIds()
    {
        return ProductIds;
    }
    public void SetProductIds(List<WProductID> e)
    {
        ProductIds = e;
    }
}
